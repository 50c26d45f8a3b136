/*
 * Library-part requests are answered either from in-memory caches or by sending a command through
 * PelbeRenManager.Instance with the args object, callback included, attached. Each Get or Validate
 * method checks its cache first and calls the callback at once on a hit. The Cache methods take
 * filled-in args, store the result when the key is new and invoke the same callback. Callbacks
 * receive lists of clones rather than the cached lists. OnLibPartsChanged clears all three caches
 * before raising LibPartsChangedEvent, so any later request goes out as a command again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GrassHopperConnection;

namespace PelbeRen
{
    public class GetDefaultLibPartArgs
    {
        public API_ElemTypeID Type { get; set; }
        public LibPartManaged DefLibPart { get; set; }
        public GetDefaultLibPartDelegate Callback { get; set; }
    }

    
    public class GetLibPartsArgs
    {
        public int Type { get; set; }
        public List<LibPartManaged> LibParts { get; set; }
        public GetLibPartsDelegate Callback { get; set; }
    }


    public class GetLibPartParamsArgs
    {
        public List<ParameterDataManaged> Params { get; set; }
        public LibPartManaged LibPart { get; set; }
        public GetLibPartParamsDelegate Callback { get; set; }
    }


    public class ValidateLibPartArgs
    {
        public LibPartManaged LibPart { get; set; }
        public LibPartManaged NewLibPart { get; set; }
        public ValidateLibPartDelegate Callback { get; set; }
    }


    public sealed class ArchiCADLibPartManager
    {
        /// <summary>
        /// Created eagerly as the single shared instance; the private constructor keeps other code
        /// from making a second one.
        /// </summary>
        private static readonly ArchiCADLibPartManager mInstance = new ArchiCADLibPartManager();
        public static ArchiCADLibPartManager Instance => mInstance;

        private readonly Dictionary<API_ElemTypeID, LibPartManaged> mDefaultLibPartCache = new Dictionary<API_ElemTypeID, LibPartManaged>();
        /// <summary>
        /// Keyed by the int type from GetLibPartsArgs; ValidateLibPart also looks up a part's
        /// TypeId in this same dictionary.
        /// </summary>
        private readonly Dictionary<int, List<LibPartManaged>> mLibPartsCache = new Dictionary<int, List<LibPartManaged>>();
        /// <summary>
        /// Keyed by the library part's Index, not by its type.
        /// </summary>
        private readonly Dictionary<int, List<ParameterDataManaged>> mLibPartParamsCache = new Dictionary<int, List<ParameterDataManaged>>();

        private ArchiCADLibPartManager()
        {
        }

        ~ArchiCADLibPartManager()
        {
        }
        // refresh all the caches

        public void WipeCaches()
        {
            mDefaultLibPartCache.Clear();
            mLibPartsCache.Clear();
            mLibPartParamsCache.Clear();
        }

        public void GetDefaultLibPart(GetDefaultLibPartArgs args)
        {
            PelbeRenManager.Instance.ExecuteCommand(new PelbeRenCommand(PelbeRenCommandStr.GetDefaultLibPart, args));
        }

        public void GetLibParts(GetLibPartsArgs args)
        {
            // On a miss the callback runs whenever the command answers; on a hit it runs
            // synchronously before this method returns.
            if(!mLibPartsCache.ContainsKey(args.Type))
                PelbeRenManager.Instance.ExecuteCommand(new PelbeRenCommand(PelbeRenCommandStr.GetACLibParts, args));
            else if (mLibPartsCache.TryGetValue(args.Type, out var libParts))
                args.Callback(libParts.Select(libPart => libPart.Clone()).ToList());
        }

        public void GetLibPartParams(GetLibPartParamsArgs args)
        {
            if (!mLibPartParamsCache.ContainsKey(args.LibPart.Index))
                PelbeRenManager.Instance.ExecuteCommand(new PelbeRenCommand(PelbeRenCommandStr.GetACLibPartParams, args));
            else if (mLibPartParamsCache.TryGetValue(args.LibPart.Index, out var @params))
                args.Callback(args.LibPart, @params.Select(param => param.Clone()).ToList());
        }

        public void ValidateLibPart(ValidateLibPartArgs args)
        {
            // Validation reuses the list cached for the part's TypeId and matches on OwnUnID;
            // List.Find returns null when nothing matches, so the callback then receives null.
            if (!mLibPartsCache.ContainsKey(args.LibPart.TypeId))
                PelbeRenManager.Instance.ExecuteCommand(new PelbeRenCommand(PelbeRenCommandStr.ValidateLibPart, args));
            else if (mLibPartsCache.TryGetValue(args.LibPart.TypeId, out var libParts))
            {
                var checkedLibPart = libParts.Find(libPart => libPart.OwnUnID.Equals(args.LibPart.OwnUnID));
                args.Callback(checkedLibPart);
            }
        }

        public void CacheLibParts(GetLibPartsArgs args)
        {
            // The first list stored for a key is kept, but the callback always gets clones of the
            // incoming args.LibParts, even when the cache already held a list.
            if(!mLibPartsCache.ContainsKey(args.Type))
                mLibPartsCache.Add(args.Type, args.LibParts);

            args.Callback(args.LibParts.Select(libPart => libPart.Clone()).ToList());
        }

        public void CacheLibPartParams(GetLibPartParamsArgs args)
        {
            if (!mLibPartParamsCache.ContainsKey(args.LibPart.Index))
                mLibPartParamsCache.Add(args.LibPart.Index, args.Params);

            args.Callback(args.LibPart, args.Params.Select(param => param.Clone()).ToList());
        }

        public void CacheDefaultLibPart(GetDefaultLibPartArgs args)
        {
            if (!mDefaultLibPartCache.ContainsKey(args.Type))
                mDefaultLibPartCache.Add(args.Type, args.DefLibPart);

            // The default part goes to the callback as is, with no clone.
            args.Callback(args.DefLibPart);
        }

        public void OnValidateLibPart(ValidateLibPartArgs args)
        {
            args.Callback(args.NewLibPart);
        }

        internal event LibPartsChangedDelegate LibPartsChangedEvent;

        public void OnLibPartsChanged()
        {
            // Caches are wiped before the event fires so that handlers which request data again
            // miss the cache and send fresh commands.
            WipeCaches();
            LibPartsChangedEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
