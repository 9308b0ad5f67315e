// One type under several names: the other names the code uses.
global using ModuleKind = ConcreteDesign.CalcKind;
global using CheckStatus = ConcreteDesign.ResultInfo;
global using ResultStatus = ConcreteDesign.ResultInfo;
global using Translator = ConcreteDesign.LanguageStrings;
global using ResourceText = ConcreteDesign.StringTable;
global using Labels = ConcreteDesign.StringTable;
