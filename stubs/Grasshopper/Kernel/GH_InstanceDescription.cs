// Stand-in for the Grasshopper host: the names and category of an object.
namespace Grasshopper.Kernel
{
	public interface IGH_InstanceDescription
	{
		string Name { get; set; }
		string NickName { get; set; }
		string Description { get; set; }
		string Category { get; set; }
		string SubCategory { get; set; }
	}

	public class GH_InstanceDescription : IGH_InstanceDescription
	{
		public GH_InstanceDescription()
		{
		}

		public GH_InstanceDescription(string name, string nickname, string description, string category, string subCategory)
		{
			Name = name;
			NickName = nickname;
			Description = description;
			Category = category;
			SubCategory = subCategory;
		}

		public GH_InstanceDescription(IGH_InstanceDescription other)
			: this(other.Name, other.NickName, other.Description, other.Category, other.SubCategory)
		{
		}

		public string Name { get; set; }
		public string NickName { get; set; }
		public string Description { get; set; }
		public string Category { get; set; }
		public string SubCategory { get; set; }
	}
}
