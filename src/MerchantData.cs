/*
 * Records when the merchant next appears and whether that date was chosen.
 */
using System;

public class MerchantData
{
	public DateTime nextDateTimeOfAppearance;

	public bool dateWasSelected;
}
