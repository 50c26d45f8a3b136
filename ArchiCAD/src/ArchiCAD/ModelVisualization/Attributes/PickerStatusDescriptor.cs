/*
 * Keeps a picker's sort direction and its set of active filter ids, and saves and restores them
 * through GH_IO chunks. Write stores a version, the sort flag and one Filter chunk per active id.
 * Read restores the flag and adds each stored id to the set.
 */
using System;
using System.Collections.Generic;
using GH_IO;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.ModelVisualization.Attributes
{
  public class PickerStatusDescriptor : GH_ISerializable
  {
    private GH_Version Version { get; } = new GH_Version(1, 0, 0);

    /// <summary>
    /// Because this is a set, activating the same id twice keeps one entry, and removing an absent
    /// id does nothing.
    /// </summary>
    private HashSet<Guid> ActiveFilters { get; } = new HashSet<Guid>();

    public void SetFilterActiveStatus(Guid guid, bool isActive)
    {
      if (isActive)
      {
        ActiveFilters.Add(guid);
      }
      else
      {
        ActiveFilters.Remove(guid);
      }
    }

    public bool IsFilterActive(Guid guid)
    {
      return ActiveFilters.Contains(guid);
    }

    public bool IsAscendingSort { get; set; } = true;

    public bool Read(GH_IReader reader)
    {
      try
      {
        if (reader.ItemExists(@"IsAscendingSort"))
        {
          IsAscendingSort = reader.GetBoolean(@"IsAscendingSort");
        }

        // Ids read here are added to whatever the set already holds, since nothing is cleared
        // first.
        if (reader.ChunkExists(@"ActiveFilters"))
        {
          GH_IReader activeFiltersChunk = reader.FindChunk(@"ActiveFilters");

          for (int i = 0; i < activeFiltersChunk.ChunkCount; i++)
          {
            GH_IReader filter = activeFiltersChunk.FindChunk(@"Filter", i);
            ActiveFilters.Add(filter.GetGuid(@"Id"));
          }
        }
      }
      catch (NullReferenceException)
      {
        // A missing item or chunk that surfaces as a null reference reports failure. Any ids added
        // before that point stay in the set.
        return false;
      }

      return true;
    }

    public bool Write(GH_IWriter writer)
    {
      writer.SetVersion(@"Version", Version);
      writer.SetBoolean(@"IsAscendingSort", IsAscendingSort);

      GH_IWriter activeFilters = writer.CreateChunk(@"ActiveFilters");

      foreach (Guid filter in ActiveFilters)
      {
        // Each chunk is indexed by the current ChunkCount, so two ids become Filter 0 and Filter
        // 1, which matches the index loop in Read.
        activeFilters
          .CreateChunk(@"Filter", activeFilters.ChunkCount)
          .SetGuid(@"Id", filter);
      }

      return true;
    }
  }
}
