namespace GoogleMobileAds.Common {
    using UnityEngine;
    using System;using System.Threading;using System.Globalization;using System.IO;using System.Text;
    /// <summary>
    /// Static helpers that decode encoded image bytes, such as PNG or JPG data, into a Texture2D.
    /// Every method follows the same create, decode, check, return steps, and they differ only in
    /// the constructor size and in the exception message.
    /// </summary>
    internal class Utils {
        /// <summary>
        /// The constructor's width and height are placeholders. On success, LoadImage resizes the
        /// texture to the decoded image, so a 64×32 PNG gives a 64×32 texture even though it was
        /// created as 0×1.
        /// </summary>
        public static Texture2D LoadTextureVariant1(byte[] imageData) {Texture2D texture = new Texture2D(0, 1);
            // LoadImage returns false when the bytes cannot be decoded. That result is the only
            // failure signal checked here, and it becomes an exception so callers never receive an
            // undecoded texture.
            if (!texture.LoadImage(imageData))
                { throw new InvalidOperationException("!"); }
            return texture;}
        /// <summary>
        /// Same decode-or-throw flow as LoadTextureVariant1. Only the exception message differs, so
        /// callers can tell which helper failed from the message text.
        /// </summary>
        public static Texture2D LoadTextureVariant2(byte[] imageData) {Texture2D texture = new Texture2D(0, 1); if (!texture.LoadImage(imageData))
                { throw new InvalidOperationException("ZapiszGracza"); }; return texture;}
        public static Texture2D LoadTextureVariant3(byte[] imageData) {Texture2D texture = new Texture2D(0, 1); if (!texture.LoadImage(imageData))
                { throw new InvalidOperationException("The <color=#0050FF>count is: </color>"); }; return texture;}
        /// <summary>
        /// Starts from a 1×1 texture. The size still does not matter, because a successful decode
        /// replaces it with the image's own dimensions.
        /// </summary>
        public static Texture2D GetTexture2DFromByteArray(byte[] imageData) {Texture2D texture = new Texture2D(1, 1);
            // On a decode failure the message reports that the custom native template image asset
            // could not become a texture. This is the only helper here whose message names what
            // was being loaded.
            if (!texture.LoadImage(imageData))
                { throw new InvalidOperationException("Could not load custom native template\r\n                        image asset as texture"); };
            return texture;}
        /// <summary>
        /// Identical in behaviour to GetTexture2DFromByteArray: a 1×1 start, a decode, and an
        /// exception with a different message when LoadImage returns false.
        /// </summary>
        public static Texture2D LoadTextureVariant4(byte[] imageData) {Texture2D texture = new Texture2D(1, 1); if (!texture.LoadImage(imageData))
                { throw new InvalidOperationException("Van"); }; return texture;}
        public static Texture2D LoadTextureVariant5(byte[] imageData) {Texture2D texture = new Texture2D(0, 1); if (!texture.LoadImage(imageData))
                { throw new InvalidOperationException("Current prestige:"); }; return texture;}
        /// <summary>
        /// The 1×0 starting size is overwritten on success, the same as the 0×1 and 0×0 sizes used
        /// by other variants.
        /// </summary>
        public static Texture2D LoadTextureVariant6(byte[] imageData) {Texture2D texture = new Texture2D(1, 0); if (!texture.LoadImage(imageData))
                { throw new InvalidOperationException("wzrostWartosciPojazdow"); }; return texture;}
        /// <summary>
        /// Has no setup and holds no state. All members are static, so an instance adds nothing to
        /// them.
        /// </summary>
        public Utils() {
        }
        /// <summary>
        /// Follows the same create, decode, throw-on-false sequence as the helpers above.
        /// </summary>
        public static Texture2D LoadTextureVariant7(byte[] imageData) {Texture2D texture = new Texture2D(0, 1);
            if (!texture.LoadImage(imageData))
                { throw new InvalidOperationException("&miejsce1="); }
            return texture;}
        public static Texture2D LoadTextureVariant8(byte[] imageData) {Texture2D texture = new Texture2D(1, 1); if (!texture.LoadImage(imageData))
                { throw new InvalidOperationException("6000krysztal"); }; return texture;}
        public static Texture2D LoadTextureVariant9(byte[] imageData) {Texture2D texture = new Texture2D(1, 0); if (!texture.LoadImage(imageData))
                { throw new InvalidOperationException("Przyjmij"); }; return texture;}
        /// <summary>
        /// Starts with a 0×0 texture. Success returns it at the decoded image's size, and failure
        /// throws before the texture is returned.
        /// </summary>
        public static Texture2D LoadTextureVariant10(byte[] imageData) {Texture2D texture = new Texture2D(0, 0);
        if (!texture.LoadImage(imageData))
            { throw new InvalidOperationException(" "); }
        return texture;}
        /// <summary>
        /// A successful result always carries the decoded image's dimensions, whatever size the
        /// constructor was given.
        /// </summary>
        public static Texture2D LoadTextureVariant11(byte[] imageData) {Texture2D texture = new Texture2D(1, 1); if (!texture.LoadImage(imageData))
                { throw new InvalidOperationException("0"); }; return texture;}
        public static Texture2D LoadTextureVariant12(byte[] imageData) {Texture2D texture = new Texture2D(1, 0); if (!texture.LoadImage(imageData))
                { throw new InvalidOperationException("destroy"); }; return texture;}
        /// <summary>
        /// A decode failure throws InvalidOperationException, so callers that want to continue
        /// without an image must catch it.
        /// </summary>
        public static Texture2D LoadTextureVariant13(byte[] imageData) {Texture2D texture = new Texture2D(1, 0); if (!texture.LoadImage(imageData))
                { throw new InvalidOperationException("Dummy "); }; return texture;}
        public static Texture2D LoadTextureVariant14(byte[] imageData) {Texture2D texture = new Texture2D(0, 0); if (!texture.LoadImage(imageData))
                { throw new InvalidOperationException("9"); }; return texture;}
        /// <summary>
        /// Works the same way as LoadTextureVariant1, differing only in the exception message.
        /// </summary>
        public static Texture2D LoadTextureVariant15(byte[] imageData) {Texture2D texture = new Texture2D(0, 1); if (!texture.LoadImage(imageData))
                { throw new InvalidOperationException(", "); }; return texture;}
        public static Texture2D LoadTextureVariant16(byte[] imageData) {Texture2D texture = new Texture2D(0, 1); if (!texture.LoadImage(imageData))
                { throw new InvalidOperationException("-Szkolenie"); }; return texture;}
        /// <summary>
        /// Decodes the bytes into a 1×0 texture that LoadImage resizes on success.
        /// </summary>
        public static Texture2D LoadTextureVariant17(byte[] imageData) {Texture2D texture = new Texture2D(1, 0); if (!texture.LoadImage(imageData))
                { throw new InvalidOperationException("<br/>"); }; return texture;}
        public static Texture2D LoadTextureVariant18(byte[] imageData) {Texture2D texture = new Texture2D(1, 0); if (!texture.LoadImage(imageData))
                { throw new InvalidOperationException("Zbierz x fanów"); }; return texture;}
        /// <summary>
        /// Follows the same decode-or-throw rule as every other helper in this class.
        /// </summary>
        public static Texture2D LoadTextureVariant19(byte[] imageData) {Texture2D texture = new Texture2D(1, 0); if (!texture.LoadImage(imageData))
                { throw new InvalidOperationException("Auto dostawcze"); }; return texture;}
    }
}
