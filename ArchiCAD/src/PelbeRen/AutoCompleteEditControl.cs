/*
 * Declares the Windows shell autocomplete COM interfaces and a string enumerator that supplies
 * them with candidate words. The autocomplete object pulls words from CandidateList through the
 * IEnumString methods Next, Reset, Skip and Clone. Managed code swaps the word set at any time
 * with ReplaceCandidateList. Next and ReplaceCandidateList lock the array object that
 * candidateWords holds at the moment of the call. Both use current as the read position and size
 * as the word count.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Windows.Forms;

namespace PelbeRen
{
    /// <summary>
    /// ComImport with InterfaceIsIUnknown binds each nested interface to an existing COM interface
    /// by its IID, so the order of the methods must match the native vtable.
    /// </summary>
    internal class NativeMethods 
    {
        // Methods
        public NativeMethods () {}
        // Nested Types
        [Guid ("00BB2762-6A77-11D0-A535-00C04FD7D062"), InterfaceType (ComInterfaceType.InterfaceIsIUnknown)]
        [ComImport]
        public interface IAutoComplete
        {
            /// <summary>
            /// PreserveSig hands the native HRESULT back as an int instead of turning a failure
            /// code into an exception, so callers must check the value themselves.
            /// </summary>
            [return: MarshalAs (UnmanagedType.I4)]
            [MethodImpl (MethodImplOptions.PreserveSig)]
            [PreserveSig]
            int Init (
                [In] HandleRef hwndEdit,
                [In, MarshalAs (UnmanagedType.Interface)] IEnumString punkACL,
                [In, MarshalAs (UnmanagedType.LPWStr)] string pwszRegKeyPath,
                [In, MarshalAs (UnmanagedType.LPWStr)] string pwszQuickComplete);
            [MethodImpl (MethodImplOptions.PreserveSig)]
            [PreserveSig]
            [return: MarshalAs (UnmanagedType.I4)]
            int Enable ([In, MarshalAs (UnmanagedType.I4)] int fEnable);
        }

        [Guid ("EAC04BC0-3791-11D2-BB95-0060977B464C"), InterfaceType (ComInterfaceType.InterfaceIsIUnknown)]
        [ComImport]
        public interface IAutoComplete2
        {
            [PreserveSig]
            [MethodImpl (MethodImplOptions.PreserveSig)]
            [return: MarshalAs (UnmanagedType.I4)]
            int Init (
                [In] HandleRef hwndEdit,
                [In, MarshalAs (UnmanagedType.Interface)] IEnumString punkACL,
                [In, MarshalAs (UnmanagedType.LPWStr)] string pwszRegKeyPath,
                [In, MarshalAs (UnmanagedType.LPWStr)] string pwszQuickComplete);

            [MethodImpl (MethodImplOptions.PreserveSig)]
            [PreserveSig]
            [return: MarshalAs (UnmanagedType.I4)]
            int Enable ([MarshalAs (UnmanagedType.I4), In] int fEnable);

            [MethodImpl (MethodImplOptions.PreserveSig)]
            [PreserveSig]
            [return: MarshalAs (UnmanagedType.I4)]
            int SetOptions ([In, MarshalAs (UnmanagedType.U4)] uint dwFlag);

            [MethodImpl (MethodImplOptions.PreserveSig)]
            [PreserveSig]
            [return: MarshalAs (UnmanagedType.I4)]
            int GetOptions ([Out, MarshalAs (UnmanagedType.U4)] out uint pdwFlag);
        }

        [Guid ("3CD141F4-3C6A-11d2-BCAA-00C04FD929DB"), InterfaceType (ComInterfaceType.InterfaceIsIUnknown)]
        [ComImport]
        public interface IAutoCompleteDropDown
        {
            [PreserveSig]
            [MethodImpl (MethodImplOptions.PreserveSig)]
            [return: MarshalAs (UnmanagedType.I4)]
            int GetDropDownStatus (
                [MarshalAs (UnmanagedType.U4), Out] out uint pdwFlags,
                [Out, MarshalAs (UnmanagedType.LPWStr)] out StringBuilder ppwszString);

            [return: MarshalAs (UnmanagedType.I4)]
            [MethodImpl (MethodImplOptions.PreserveSig)]
            [PreserveSig]
            int ResetEnumerator ();
        }

        public enum Win32Error : int
        {
            /// <summary>
            /// The high bit of 0x80070057 is set, so the value does not fit a positive int;
            /// unchecked lets it become the matching negative HRESULT.
            /// </summary>
            E_INVALID_ARG = unchecked((int)0x80070057)
        }
    }

    // Provides a simple list of words for autocomplete.
    // Implements "pulled" model of autocompletion.
    internal class CandidateList : IEnumString
    {
        /// <summary>
        /// Index of the next word that Next returns; Reset and Skip move it, and
        /// ReplaceCandidateList sets it back to 0.
        /// </summary>
        private int current;
        private int size;
        private string[] candidateWords;

        /// <summary>
        /// Seeds a one-element array so ReplaceCandidateList has a non-null object to lock the
        /// first time it runs.
        /// </summary>
        public CandidateList (string[] data)
        {
            candidateWords = new string[1];
            ReplaceCandidateList (data);
        }

        // Modifies the collection of candidate strings. 
        public void ReplaceCandidateList (string[] newCandidateList)
        {
            bool lockTaken = false;
            // Keeps the object that was locked, because candidateWords is reassigned inside the
            // try and Exit must receive the same object.
            string[] lockedArray = null;
            try
            {
                lockedArray = candidateWords;
                Monitor.Enter (lockedArray, ref lockTaken);

                // Reset in case newCandidateList.Length is less than size
                Array.Clear (candidateWords, 0, size);

                if (newCandidateList != null)
                {
                    // Copies the caller's array so later edits to it do not change the words the
                    // enumerator hands out; null gives an empty list.
                    candidateWords = (string[])newCandidateList.Clone ();
                }
                else
                {
                    candidateWords = new string[0];
                }
                
                current = 0;
                size = (candidateWords == null) ? 0 :
                candidateWords.Length;
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit (lockedArray);
            }
        }

        // The following methods implement the IEnumString interface.
        public void Clone (out IEnumString ppenum)
        {
            // The new enumerator copies the current words and starts at position 0, not at this
            // enumerator's position.
            CandidateList newEnum = new CandidateList (candidateWords);
            ppenum = newEnum;
        }

        // Retrieves the next string in candidate list.
        // Used by the AutoComplete to get candidate strings
        public int Next (int celt, string[] rgelt, IntPtr pceltFetched)
        {
            bool lockTaken = false;
            string[] inputArray = null;
            try
            {
                inputArray = candidateWords;
                Monitor.Enter (inputArray, ref lockTaken);

                if (celt < 0 || rgelt == null)
                    return (int)NativeMethods.Win32Error.E_INVALID_ARG;

                int fetched = 0;
                // Copies up to celt words from the current position into rgelt. With size 5,
                // current 3 and celt 4, it fetches 2 words and leaves celt at 2.
                while (current < size && celt > 0)
                {
                    rgelt[fetched++] = candidateWords[current++];
                    --celt;
                }

                // The fetched count is reported only when the caller supplied a pointer for it.
                if (pceltFetched != IntPtr.Zero)
                    System.Runtime.InteropServices.Marshal.WriteInt32 (pceltFetched, fetched);

                // Returns 1 when fewer words were available than requested and 0 when the request
                // was filled, as the IEnumString contract expects.
                if (celt != 0)
                    return 1;
                else
                    return 0;
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit (inputArray);
            }

        }

        public void Reset ()
        {
            current = 0;
        }

        public int Skip (int celt)
        {
            // Skip does not bound current. With size 5, current 3 and celt 4, current becomes 7
            // and the method returns 1; later Next calls then fetch nothing until Reset.
            current += celt;
            if (current >= size)
                return 1;
            else
                return 0;
        }
    }
}
