/*
 * XML-serialisable settings rooted at RECURRING. They hold a list of Source entries and track
 * unsaved changes across the whole object tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace AutomateRecurringEntries
{

  [Obfuscation(Exclude = true, ApplyToMembers = true)]
  [XmlRoot(ElementName = "RECURRING")]
  public class RecurringSettings
  {
    /// <summary>
    /// This backing field lets the Sources setter compare the old list with the new one.
    /// </summary>
    private List<Source> _sources;
    private bool _changed;
    public enum RecurringEntry
    {
      ARRecurringCharges = 0,
      APRecurringPayables = 1,
      GLRecurringEntries = 2,
    }
    public RecurringSettings()
    {
      // Assigning a list while _sources is null counts as a change, so Changed is reset straight
      // after.
      Sources = new List<Source>();
      TransactionDate = DateTime.Now;
      Changed = false;
    }

    [XmlElement("SOURCES")]
    public List<Source> Sources
    {
      get => _sources;
      set
      {
        // XOR is true when exactly one of the old and new lists is null.
        if ((_sources == null) ^ (value == null))
        {
          SetChanged(true);
        }
        else if ((_sources != null) && (value != null))
        {
          // Source serves as its own equality comparer. Only items in the new list that are
          // missing from the old one raise the flag.
          SetChanged(value.Except(_sources, new Source()).Any());
        }

        _sources = value;
      }
    }

    /// <summary>
    /// Not serialised, so it defaults to the current time on every load.
    /// </summary>
    [XmlIgnore]
    public DateTime TransactionDate { get; set; }

    [XmlIgnore]
    public bool Changed
    {
      get
      {
        // Changed is true if this object's flag or any source's flag is set.
        if (_changed)
          return true;
        if (Sources != null)
        {
          foreach (Source source in Sources)
          {
            if (source.Changed)
              return true;
          }
        }
        return false;
      }
      set
      {
        // Setting false clears every source's flag too. Setting true leaves the sources alone.
        if (!value && Sources!=null)
        {
          foreach (Source source in Sources)
          {
            source.Changed = false;
          }
        }
        _changed = value;
      }
    }

    /// <summary>
    /// This can only raise the flag and never clears it.
    /// </summary>
    private void SetChanged(bool bChanged)
    {
      if (!bChanged)
        return;
      Changed = true;
    }
  }
}
