/*
 * Asks for preview images of profile attributes at a requested pixel size and returns them as Eto
 * bitmaps. The constructor puts the width and height beside the profile ids; Result reads
 * "previewImages", and Get hands that sequence back as is. The Bitmap alias selects the Eto type,
 * because ArchiCAD.Json.Converters also has a Bitmap.
 */
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Json.Converters;
using ArchiCAD.Model;
using Eto.Drawing;
using Newtonsoft.Json;
using Bitmap = Eto.Drawing.Bitmap;

namespace ArchiCAD.Commands.Http
{
    public sealed class GetProfilePreviewImages : Command<GetProfilePreviewImages.Parameters, GetProfilePreviewImages.Result, IEnumerable<Bitmap>>
    {
        protected override Parameters RequestParameters { get; }

        protected override string Name => "API.GetProfileAttributePreview";

        /// <summary>
        /// Width and height are cast to int for the "imageWidth" and "imageHeight" keys. For
        /// example, a 64 by 48 size sends 64 and 48.
        /// </summary>
        public GetProfilePreviewImages(IEnumerable<ObjectId> profileIds, Size size)
        {
            RequestParameters = new Parameters
            {
                ProfileIds = profileIds,
                ImageHeight = (int) size.Height,
                ImageWidth = (int) size.Width
            };
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Parameters : ICommandParameters
        {
            [JsonProperty(PropertyName = "imageWidth")]
            public int ImageWidth { get; init; }

            [JsonProperty(PropertyName = "imageHeight")]
            public int ImageHeight { get; init; }

            /// <summary>
            /// Profile ids go out under "attributeIds" through the AttributeId converter.
            /// </summary>
            [JsonProperty(PropertyName = "attributeIds", ItemConverterType = typeof(AttributeId))]
            public IEnumerable<ObjectId> ProfileIds { get; init; }
        }

        [JsonObject(MemberSerialization.OptIn)]
        public sealed class Result : ICommandResult<IEnumerable<Bitmap>>
        {
            /// <summary>
            /// The converter is named with its full namespace, because plain Bitmap here means the
            /// Eto type.
            /// </summary>
            [JsonProperty(PropertyName = "previewImages", ItemConverterType = typeof(ArchiCAD.Json.Converters.Bitmap))]
            private IEnumerable<Bitmap> PreviewImages { get; set; } = Enumerable.Empty<Bitmap>();

            public IEnumerable<Bitmap> Get => PreviewImages;
        }
    }
}
