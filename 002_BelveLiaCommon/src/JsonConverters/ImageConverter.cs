/*
 * Converts Image properties to and from base64 JSON strings.
 */
using BelveLia.Common.Properties;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.IO;
using System.Linq;

namespace BelveLia.Common.JsonConverters
{
    public class ImageConverter : JsonConverter
    {
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            string imageData = (string)reader.Value;
            // A null or empty string yields the bundled logo_v2_notext bitmap, so the property is
            // not left null.
            if (string.IsNullOrEmpty(imageData))
                return Resources.logo_v2_notext;

            // GDI+ reads from the stream for as long as the image lives, so it is left open.
            MemoryStream stream = new MemoryStream(Convert.FromBase64String(imageData));
            return Image.FromStream(stream);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            Image i = (Image)value;
            using (var memoryStream = new MemoryStream())
            {
                i.Save(memoryStream, i.RawFormat);
                var imageBytes = memoryStream.ToArray();
                // WriteValue with a byte array emits it as base64, the same form ReadJson decodes.
                // RawFormat keeps the image's own encoding, so PNG stays PNG.
                writer.WriteValue(imageBytes);
            }
        }

        /// <summary>
        /// This is an exact type match, so a property typed as Bitmap is not matched when the
        /// converter is registered globally.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return (objectType == typeof(Image));
        }
    }
}
