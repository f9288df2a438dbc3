/*
 * Groups the game time with production, storehouse and merchant state as one record.
 */
using System;

public class DataFromFile
{
	public DateTime gameTime;

	public ProductionControllerData productionController;

	public StorehouseData storehouse;

	public MerchantData merchant;
}
