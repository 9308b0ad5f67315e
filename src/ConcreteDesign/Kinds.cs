namespace ConcreteDesign
{
    /// <summary>
    /// Kind of a node in the project tree (Berekening.mod). Saved as int in project files
    /// (STree "mod"), so the order below is fixed. ModuleKind is another name of this type;
    /// the lower-case spellings of Data.cs, Root/Overview/General (the project root) and
    /// Standard (the timber member, 301) are equal-valued members.
    /// </summary>
    public enum CalcKind
    {
        none, Project, Program, Module1,
        Module101, Module102, Module103, Module104, Module105, Module106,
        Module201, Module202, Module203, Module204, Module205, Module206, Module207, Module208, Module209, Module210, Module211,
        Module301, Module302, Module303, Module304, Module305, Module306,
        Module401, Module402, Module403, Module404,
        Module501, Module502, Module503, Module504, Module505,
        Module901,
        None = none, project = Project, Overview = Project, Root = Project, General = Project,
        Group = Program, CalculationData = Program, module1 = Module1,
        module101 = Module101, module102 = Module102, module103 = Module103, module104 = Module104, module105 = Module105, module106 = Module106,
        module201 = Module201, module202 = Module202, module203 = Module203, module204 = Module204, module205 = Module205, module206 = Module206,
        module207 = Module207, module208 = Module208, module209 = Module209, module210 = Module210, module211 = Module211,
        Standard = Module301, module301 = Module301, module302 = Module302, module303 = Module303, module304 = Module304, module305 = Module305, module306 = Module306,
        module401 = Module401, module402 = Module402, module403 = Module403, module404 = Module404,
        module501 = Module501, module502 = Module502, module503 = Module503, module504 = Module504, module505 = Module505,
        module901 = Module901,
        // The precast column sheet (AnnexEditorView) is the Module104 kind; the nodes that are no
        // structure of the report (MainForm.Printing) are the project root and the program group.
        m_Precast_Wall = Module104, STR_GEEFT_WEER = Project, STR_VERWIJDER = Program,
    }

    /// <summary>
    /// Verdict of a check or a report line. CheckStatus and ResultStatus are other names of this
    /// type; their spellings are equal-valued members. Stored in module files as int.
    /// </summary>
    public enum ResultInfo
    {
        Default, Pass, Fail, Warning, Note, SubWarning,
        Neutral = Default, Info = Note, Ok = Pass, NotOk = Fail, Failed = Fail, Exceeded = Fail,
        INFO = Note, INFO_OK = Note, INFO_WARNING = Warning,
        // Kinds of the buttons of a case line (MainForm.GetCaseInfo), not verdicts.
        Add = 100, Find,
    }

    /// <summary>
    /// The edition the licence grants (MainForm.Mode2). Nothing in this program sets it: the
    /// default, Draft, is the unlicensed edition.
    /// </summary>
    public enum CheckMode { Draft, Standard, Summary, ReadOnly }

    /// <summary>What a drawing or report run is for: the live screen or one of the outputs.</summary>
    public enum DrawMode { Active, Print, Save, Email, ExportPdf, Refresh }
}
