// Stand-in for DevExpress: option enums of the editors. The first value of each is the editor's default.
namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum CheckBoxStyle { Default, Custom }

    public enum CheckStyles { Standard, Style15 }

    /// <summary>
    /// Only Default exists here; DevExpress also has Buffered.
    /// </summary>
    public enum EditValueChangedFiringMode { Default }
}
