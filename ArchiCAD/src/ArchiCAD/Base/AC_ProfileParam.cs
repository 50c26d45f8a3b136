/*
 * Describes one named profile parameter that can be serialized. It holds an optional numeric
 * value, a flag for whether that value was set, and a checked state for the user interface. The
 * name has no setter here and is filled only by data contract deserialization. Description, Name
 * and NameDescription all return that same name, and NickName derives a short label from it.
 */
using ArchiCAD.Base;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Text;

namespace ArchiCAD
{
  namespace Base
  {
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute()]
    public sealed class AC_ProfileParam
    {
      #region Variables & Properties

      [System.Runtime.Serialization.DataMemberAttribute(Name = "Name")]
      private string mName;

      public string Description
      {
        get
        {
          return mName;
        }
      }

      /// <summary>
      /// Serialized with the value, so a reader can tell a deliberately set parameter from an
      /// untouched one.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute(Name = "IsControlled")]
      private bool mIsControlled;
      public bool IsControlled
      {
        get
        {
          return mIsControlled;
        }
        set
        {
          mIsControlled = value;
        }
      }

      [System.Runtime.Serialization.DataMemberAttribute(Name = "Value")]
      private double? mValue = null;
      public double? Value
      {
        get
        {
          return mValue;
        }
        set
        {
          // Any assignment, even of null, marks the parameter as controlled.
          mValue = value;

          mIsControlled = true;
        }
      }

      /// <summary>
      /// Not a data member, so it is never serialized and starts as false.
      /// </summary>
      private bool mIsChecked;
      public bool IsChecked
      {
        get
        {
          return mIsChecked;
        }
        set
        {
          mIsChecked = value;
        }
      }

      public string Name
      {
        get
        {
          return mName;
        }
      }

      public string NameDescription
      {
        get
        {
          return mName;
        }
      }

      public string NickName
      {
        // Examples: "Wall Thickness" has two words and gives "WT". "Height" is one word and gives
        // "Ht" from its first and last letters. "A" is shorter than two characters and is returned
        // as it is.
        get
        {
          // work out nickname from characters
          var words = mName.Split(' ');

          // if more than 1 words, then get first letters of each word
          if (words.Length > 1)
          {
            var sb = new StringBuilder();

            foreach (var word in words)
            {
              sb.Append(word[0]);
            }

            return sb.ToString();
          }

          // if the word is too short just return it
          if (mName.Length < 2)
          {
            return mName;
          }

          // get first and last letter
          return mName.First().ToString() + mName.Last().ToString();
        }
      }

      /// <summary>
      /// Readonly and assigned only in the constructor, where it is fixed at 1.0.0.
      /// </summary>
      private readonly Version mVersion;
      public Version Version
      {
        get
        {
          return mVersion;
        }
      }
      #endregion

      #region Constructors

      public AC_ProfileParam()
      {
        mVersion = new Version(1, 0, 0);
        mIsChecked = false;
      }

      #endregion
    }
  }
}
