// Stand-in for the host program's data-input API: the plug-in contract (IDataInput, ModuleName), the
// data items a plug-in offers to templates, and the host's data folder.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Welvanix.DisplayLink.Interfaces.Inputs;
using WeifenLuo.WinFormsUI.Docking;

namespace Welvanix.DisplayLink.Interfaces.DataInput
{
    /// <summary>How a data item's value is read and shown. Names that callers treat as one format share a value.</summary>
    public enum TemplateDataFormat
    {
        NoConversion,
        DefinedCharacter = NoConversion,
        TrailDecSpace,
        DefinedDecimal = TrailDecSpace,
        Time,
        DefinedTime = Time,
        Text,
        PlainText = Text,
        DefinedCharacterString = Text,
        String = Text,
        LapSplit,
        DefinedSplitTime = LapSplit,
        Sys6PCTime,
        DefinedSys6PCTime = Sys6PCTime,
        Image,
        ImageFileName = Image,
        Logo = Image,
        Picture = Image,
        Integer,
        Integral = Integer,
        FloatingPoint,
    }

    public class TemplateDataItem
    {
        public TemplateDataItem(string description, bool repeating, string category, string defaultValue, bool appendDefault)
            : this(description, repeating, category, defaultValue, appendDefault, 1, 0, 0, TemplateDataFormat.Text)
        {
        }

        public TemplateDataItem(string description, bool repeating, string category, string defaultValue, bool appendDefault,
            int module, int startDigit, int digitCount, TemplateDataFormat format)
        {
            Description = description;
            Repeating = repeating;
            Category = category;
            DefaultValue = defaultValue;
            AppendDefault = appendDefault;
            Module = module;
            StartDigit = startDigit;
            DigitCount = digitCount;
            Format = format;
        }

        public string Description { get; }
        public bool Repeating { get; }
        public string Category { get; }
        public string DefaultValue { get; }
        public bool AppendDefault { get; }
        public int Module { get; }
        public int StartDigit { get; }
        public int DigitCount { get; }
        public TemplateDataFormat Format { get; }
        public int DecimalPointPosition { get; set; }
        /// <summary>Rows of {module, startDigit, digitCount, decimalPointPosition}.</summary>
        public int[][] AdditionalModules { get; set; }
        public object Options { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ModuleNameAttribute : Attribute
    {
        public ModuleNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>What the host calls on an input plug-in.</summary>
    public interface IDataInput : IDisposable
    {
        Dictionary<string, TemplateDataItem> ItemList { get; }
        TemplateDataFormat? GetDataFormat(string code);
        string GetItemDescription(string code);
        string GetDataItem(string code, int? source, int? index, int? repeatOffset, string options);
        Bitmap GetDataItemBMP(string code, int? source, int? index, int? repeatOffset, string options);
        string GetDataItemDefault(string code, int? source, int? index, int? repeatOffset, string options);
        List<string> WindowList { get; }
        void ShowWindow(string winToShow, DockPanel dockPanel);
        Bitmap GetModuleIcon(string module);
        List<string> OptionPanelList { get; }
        OptionPanel GetOptionPanel(string optionPanel);
        string Authenticate(string hostAuth);
        void SaveDataToDisk();
        void LoadDataFromDisk();
    }

    public static class StaticData
    {
        /// <summary>The host's folder for plug-in data.</summary>
        public static string StoredDataPath { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DisplayLink", "StoredData");
    }
}

namespace Welvanix.DisplayLink.Interfaces.Input
{
    /// <summary>Segment options of a data item.</summary>
    public class ExtraDataOtpions
    {
        public char TrueCharacter { get; set; }
        public int? StartingSegment { get; set; }
        public int SegmentCount { get; set; }
    }
}
