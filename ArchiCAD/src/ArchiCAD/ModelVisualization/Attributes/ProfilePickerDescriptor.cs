/*
 * Describes how profiles appear in the picker: the root folder icon, the filters, an extra
 * width-by-height column and factories for picker and tooltip visualizers. Profile images are not
 * drawn here. ProfileImageProvider fetches them in bulk from the environment at two sizes,
 * thumbnail and 90x90 tooltip, and the descriptor looks them up by profile id. A missing image
 * comes back as null and is handed to the visualizers as it is.
 */
using Eto.Drawing;
using Eto.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ArchiCAD.Environment;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;
using ArchiCAD.ModelVisualization.Attributes.Filters;
using AttributeFilters = ArchiCAD.ModelVisualization.Attributes.VisualFilters;
using System;
using ArchiCAD.UI;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public sealed class ProfilePickerDescriptor : PickerDescriptor<Profile>
    {
        /// <summary>
        /// The private constructor plus the async factory mean an instance is only returned after
        /// its tables have been fetched.
        /// </summary>
        public sealed class ProfileImageProvider
        {
            private static Size TooltipSize { get; } = new Size(90, 90);
            private static Size ThumbnailSize { get; } = HierarchicalAttributeControl<IAttribute>.ThumbnailSize;
            private Dictionary<Size, ImageTable> Images { get; } =  new Dictionary<Size, ImageTable>();
            private ProfileImageProvider(IEnumerable<Size> sizes)
            {
                foreach (var size in sizes)
                {
                    // Each size is registered with a null table, so CollectImages knows what to
                    // fetch, and Add throws on a repeated size, so the sizes passed in must be
                    // distinct.
                    Images.Add(size, null);
                }
            }

            public static async Task<ProfileImageProvider> CreateProfileImageProvider(IAttributeProvider attributeProvider)
            {
                var imageProvider = new ProfileImageProvider(new[] { ThumbnailSize, TooltipSize });
                await imageProvider.CollectImages(attributeProvider);
                return imageProvider;
            }

            public async Task CollectImages(IAttributeProvider attributeProvider)
            {
                // Select is lazy, and Task.WhenAll enumerates it, which starts one thread-pool
                // task per size, each filling its own existing key.
                var imageTasks = Images.Keys.Select((size) => Task.Run(async () =>
                {
                    Images[size] = await ImageTable.Create(size, attributeProvider);
                }));

                await Task.WhenAll(imageTasks);
            }

            public Bitmap GetTooltipImage(ObjectId id)
            {
                return GetImage(TooltipSize, id);
            }

            public Bitmap GetThumbnailImage(ObjectId id)
            {
                return GetImage(ThumbnailSize, id);
            }

            private Bitmap GetImage(Size size, ObjectId id)
            {
                // Null is returned for an unregistered size, for a table that failed to build, or
                // for an id missing from the table.
                return Images.ContainsKey(size) ? Images[size]?.Get(id) : null;
            }

            private sealed class ImageTable
            {
                private Dictionary<ObjectId, Bitmap> Images { get; }

                private ImageTable(IDictionary<ObjectId, Bitmap> images)
                {
                    Images = new Dictionary<ObjectId, Bitmap>(images);
                }

                public static async Task<ImageTable> Create(Size size, IAttributeProvider attributeProvider)
                {
                    try
                    {
                        // Only profiles usable for beams, columns or walls get images, so any
                        // other profile looks up as null.
                        var profileIds = attributeProvider.GetAttributes<Profile>().Where(profile => profile.IsBeam || profile.IsColumn || profile.IsWall).Select((profile) => profile?.Id);
                        var images = await ArchiCAD.Environment.AttributeQuery.Utils.GetProfileBitmap(profileIds, size);
                        // Zip pairs ids and images by position, so the bitmaps must come back in
                        // id order, and any surplus on either side is dropped. A repeated id makes
                        // ToDictionary throw, and the catch turns that into a null table.
                        return new ImageTable(profileIds.Zip(images, (ObjectId key, Bitmap value) => { return (key: key, value: value); }).ToDictionary(v => v.key, v => v.value));
                    }
                    catch (Exception) // handling undefined errors
                    {
                        // A null table makes every lookup at this size return null instead of
                        // failing the whole provider.
                        return null;
                    }
                }
                public Bitmap Get(ObjectId id)
                {
                    return Images.ContainsKey(id) ? Images[id] : null;
                }
            }
        }

        public override Bitmap RootFolder => EtoImages.Folders.Profile;
        public override bool HasTooltip => true;
        private ProfileImageProvider ImageProvider { get; }


        public ProfilePickerDescriptor(ProfileImageProvider profileImageProvider) : this(profileImageProvider, null) { }

        public ProfilePickerDescriptor(ProfileImageProvider profileImageProvider, PickerStatusDescriptor pickerStatus) : base(pickerStatus)
        {
            Filters = CreateFilters();
            ImageProvider = profileImageProvider;
            // The extra column reads each row through GetSize, so a row whose Tag is not a
            // ProfilePickerVisualizer gets a null text.
            ColumnList.Add(new GridColumn
            {
                HeaderText = "W x H",
                AutoSize = false,
                Editable = false,
                Resizable = true,
                Width = 80,
                DataCell = new TextBoxCell()
                {
                    Style = Styles.BorderlessCellStyle,
                    Binding = Binding.Property<TreeGridItem, string>(d => GetSize(d))
                }
            });

        }

        public override ITooltipVisualizer CreateTooltipVisualizer(Profile attribute) 
        {
            // A null attribute passes a null id to the lookup, and the tooltip receives whatever
            // image was fetched, possibly null.
            var image = ImageProvider.GetTooltipImage(attribute?.Id);
            return new ProfileTooltipVisualizer(attribute, image);
        }
        public override IPickerVisualizer CreatePickerVisualizer(Profile attribute)
        {
            var image = ImageProvider.GetThumbnailImage(attribute?.Id);
            return new ProfilePickerVisualizer(attribute, image);
        }

        private string GetSize(TreeGridItem treeGridItem)
        {
            return (treeGridItem.Tag as ProfilePickerVisualizer)?.Size;
        }
        /// <summary>
        /// The first list holds the wall, column and beam availability filters from VisualFilters,
        /// and the second holds ProfileAvailabilityFilter. PickerFilters receives them in that
        /// order.
        /// </summary>
        private PickerFilters<Profile> CreateFilters()
        {
            var viewFilters = new List<AttributeFilters.IFilter<Profile>>()
            {
                new AttributeFilters.ProfileAvailableForWallsFilter(),
                new AttributeFilters.ProfileAvailableForColumnsFilter(),
                new AttributeFilters.ProfileAvailableForBeamsFilter(), 
            };
            var filters = new List<IFilter<Profile>>()
            { 
                new ProfileAvailabilityFilter(),                
            };
            return new PickerFilters<Profile>(viewFilters, filters);
        }
    }
}
