/*
 * Declares small capability interfaces for checked, enabled, text, bitmap, stream-closing and
 * runtime-event members, plus a date format enum.
 */
using System;
using System.Drawing;

namespace Dbasic
{
    public interface IChecked { bool Checked { get; set; } }
    public interface IEnabled { bool Enabled { get; set; } }
    public interface IEnhancedControl { String propName{get;} void AddRunTimeEvent(String eventName, String subName);}
    public interface IImage { Bitmap MyBitmap { get; set; } }
    public interface IStream { void Close(); void Flush(); }
    public interface IText { String Text { get; set; } }
}

namespace Dbasic.EnhancedControls
{
    /// <summary>
    /// Long has the underlying value 0 and Short has 1, by default enum numbering.
    /// </summary>
    public enum DateTimePickerFormat { Long, Short }
}
