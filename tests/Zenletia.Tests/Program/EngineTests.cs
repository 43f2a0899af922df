using System;
using System.IO;
using Xunit;
using Zenletia.JLCA;

namespace Zenletia.Tests.Program
{
    /// <summary>The Engine as the front end drives it: program text through Eval.</summary>
    public class EngineTests
    {
        /// <summary>A file of examples/, the front end's stand-in and its inputs.</summary>
        public static string Example(string name)
        {
            string dir = Path.GetDirectoryName(new Uri(typeof(EngineTests).Assembly.CodeBase).LocalPath);
            return Path.GetFullPath(Path.Combine(dir, "..", "..", "..", "..", "examples", name));
        }

        [Fact]
        public void AMigrationWritesTheTranslatedFileTheListTheLogStatisticsAndMapsCounter()
        {
            string target = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(target);
            try
            {
                Engine engine = new Engine();
                engine.Eval(File.ReadAllText(Example("host.kbl")));
                engine.Eval("(entry-point vb7 \"" + Example("src") + "/\" \"" + target + "\" \"Sample\" \"\" (list \"Notes\"))");
                // The source comments become the target's comments.
                Assert.Equal("[(%/* \" Notes on the sample project. \") (%// \" Nothing to run yet. \")]", File.ReadAllText(Path.Combine(target, "Notes.pl")));
                Assert.Equal("\"" + target + "\\Notes.pl\" \"\"", File.ReadAllText(Path.Combine(target, "list.pls")).Trim());
                Assert.Equal("maps linker mode: \n0\nInit Finalized\nPre-process Finalized\n[]\nTranslate Finalized\n", File.ReadAllText(Path.Combine(target, "kablok.txt")).Replace("\r", ""));
                Assert.True(File.Exists(Path.Combine(target, "stats.txt")));
                Assert.True(File.Exists(Path.Combine(target, "maps counter.txt")));
                Assert.Null(engine.GetFatalErrorString());
            }
            finally { Directory.Delete(target, true); }
        }

        /// <summary>Runs the front end's migrate-project (entry-point on the project) on one file of
        /// examples/src/ and answers its translation.</summary>
        static string Migrate(string name, Engine engine, string language = "vb7")
        {
            string mapsCounter;
            return Migrate(name, engine, language, out mapsCounter);
        }

        static string Migrate(string name, Engine engine, string language, out string mapsCounter)
        {
            string target = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(target);
            try
            {
                engine.Eval(File.ReadAllText(Example("host.kbl")));
                engine.Eval("(migrate-project " + language + " \"" + Example("src") + "/\" \"" + target + "\" \"Sample\" \"\" (list \"" + name + "\"))");
                Assert.Null(engine.GetFatalErrorString());
                mapsCounter = File.ReadAllText(Path.Combine(target, "maps counter.txt")).Replace("\r", "");
                return File.ReadAllText(Path.Combine(target, name + ".pl"));
            }
            finally { Directory.Delete(target, true); }
        }

        [Fact]
        public void AClassTranslatesWithItsModifiersParentInterfaceFieldsConstructorAndMethods()
        {
            // examples/src/Counter.ast: public final class Counter extends Base implements Shape, with
            // four fields (of a primitive and of a class type, a static one with an initializer, a constant), a
            // constructor and three methods, one with a parameter and a local variable, whose bodies create, cast,
            // assign, call (on a field and on this), loop, branch and return. The class is final, so its methods
            // are not Overridable; the parameter step is a reserved word of Visual Basic, renamed with its uses.
            string translated = Migrate("Counter", new Engine());
            Assert.StartsWith("[(%unit (%namespace) (%imports) (%class \"Counter\" (%public) (%notinheritable) (%extends (%id \"Base\")) (%implements (%id \"Shape\"))", translated);
            Assert.Contains(" (%fields-decl (%private) (%integer) (%field-decl \"count\"))"
                + " (%fields-decl (%private) (%id \"ArrayList\") (%field-decl \"list\"))"
                + " (%fields-decl (%private) (%shared) (%integer) (%field-decl \"total\" 5))"
                + " (%fields-decl (%public) (%const) (%integer) (%field-decl \"MAX\" 10))", translated);
            Assert.Contains(" (%method \"Counter\" (%args) (%seq (%= (%id \"count\") 0)) (%public)", translated);
            Assert.Contains(" (%method \"run\" (%void) (%args) (%seq (%= (%id \"list\") (%new (%call (%id \"ArrayList\") (%param))))"
                + " (%= (%id \"count\") (%cast (%integer) (%id \"total\"))) (%call (%dot (%id \"list\") \"clear\") (%param)) (%call (%dot (%id \"Me\") \"add\") (%param 2))"
                + " (%while (%paren (%true)) (%seq (%pos++ (%id \"count\"))) (%embedded-comments [] []))"
                + " (%for (%= (%id \"i\") 0) (%true) (%pos++ (%id \"i\")) (%seq (%return)) (%embedded-comments [] [])) (%return)) (%public) (%embedded-comments [])", translated);
            Assert.Contains(" (%method \"add\" (%integer) (%args (%variable (%byval) (%var \"step_Renamed\") (%integer)))"
                + " (%seq (%fields-decl (%integer) (%field-decl \"previous\" 1)) (%= (%id \"count\") (%id \"step_Renamed\")) (%= (%id \"total\") (%dot (%id \"list\") \"length\")) (%return (%id \"previous\"))) (%public) (%embedded-comments [])", translated);
            Assert.Contains(" (%method \"size\" (%integer) (%args) (%seq (%if (%true) (%seq (%return (%dot (%id \"Me\") \"count\"))) (%seq (%return 0)) (%embedded-comments [] [] []))) (%public) (%embedded-comments [])", translated);
        }

        [Fact]
        public void ASuperCallInAConstructorIsTheInitializerInCsharpAndAMyBaseCallInVb7()
        {
            // examples/src/Dog.ast: class Dog extends Animal, whose constructor Dog(int n) calls super(n).
            Assert.Contains(" (%method \"Dog\" (%args (%variable (%var \"n\") (%integer))) (%seq) (%public) (%call (%id \"base\") (%param (%id \"n\")))",
                Migrate("Dog", new Engine(), "csharp"));
            Assert.Contains(" (%method \"Dog\" (%args (%variable (%byval) (%var \"n\") (%integer))) (%seq (%call (%id \"MyBase\") (%param (%id \"n\")))) (%public)",
                Migrate("Dog", new Engine()));
        }

        [Fact]
        public void AMethodOverridingOneOfItsParentClassOverridesItAndAStaticOneHidesIt()
        {
            // examples/src/Zoo.ast: class Dog extends Animal, overriding speak() and legs(int k), hiding the static count()
            // and declaring sleep(), which is private in Animal; class Keeper extends Thread, overriding run() and declaring
            // feed(), which Thread does not declare and run calls on a Keeper (peer.feed()).
            foreach (string language in new[] { "vb7", "csharp" })
            {
                bool vb7 = language == "vb7";
                string translated = Migrate("Zoo", new Engine(), language);
                string overrides = vb7 ? " (%public) (%overrides)" : " (%public) (%override)";
                Assert.Contains(" (%method \"speak\" (%void) (%args) (%seq (%return))" + overrides, translated);
                Assert.Contains(" (%method \"run\" (%void) (%args) (%seq (%call (%dot (%id \"peer\") \"feed\") (%param)))" + overrides, translated);
                Assert.Contains(" (%method \"feed\" (%void) (%args) (%seq (%return)) (%public)" + (vb7 ? " (%overridable)" : " (%virtual)"), translated);
                Assert.Contains(" (%seq (%return 3))" + overrides, translated);
                Assert.Contains(" (%seq (%return 1)) (%public)" + (vb7 ? " (%shared) (%shadows)" : " (%static) (%new-modifier)"), translated);
                Assert.EndsWith(" (%method \"sleep\" (%void) (%args) (%seq (%return)) (%public)" + (vb7 ? " (%overridable)" : " (%virtual)")
                    + " (%embedded-comments []) (%embedded-comments [])) (%embedded-comments [])))]", translated);
            }
        }

        [Fact]
        public void CallsOnLibraryTypesTranslateThroughTheirMaps()
        {
            // examples/src/Library.ast imports java.util.Vector, java.util.Hashtable and com.ms.com.Variant, holds a
            // field of each and calls v.size(), h.clone() and x.getObject(): the front end knows each field's type,
            // so each call reaches its map, under either language; the imports of the library are dropped.
            foreach (string language in new[] { "vb7", "csharp" })
            {
                string counted;
                string translated = Migrate("Library", new Engine(), language, out counted);
                Assert.Contains(" (%fields-decl (%private) (%id \"System.Object\") (%field-decl \"x\"))", translated);
                Assert.Contains(" (%dot (%id \"v\") \"Count\")", translated);
                Assert.Contains(" (%cast (%id \"Hashtable\") (%call (%dot (%id \"h\") \"Clone\") (%param)))", translated);
                Assert.Contains(" (%return (%== (%id \"x\") (%id \"v\")))", translated);
                Assert.DoesNotContain("%import \"", translated.Replace("(%import \"System\")", ""));
                Assert.Contains("java.util.Vector.size 1\n", counted);
                Assert.Contains("java.util.Hashtable.clone 1\n", counted);
                Assert.Contains("com.ms.com.Variant.getObject 1\n", counted);
            }
        }

        [Fact]
        public void AMemberNamedByAReservedWordOfTheTargetIsRenamedWithItsUses()
        {
            // Library's field end is a reserved word of Visual Basic, not of C#.
            string vb = Migrate("Library", new Engine(), "vb7");
            Assert.Contains(" (%fields-decl (%private) (%integer) (%field-decl \"end_Renamed\"))", vb);
            Assert.Contains(" (%seq (%= (%id \"end_Renamed\") (%dot (%id \"v\") \"Count\")) (%return (%id \"end_Renamed\")))", vb);
            string cs = Migrate("Library", new Engine(), "csharp");
            Assert.Contains(" (%seq (%= (%id \"end\") (%dot (%id \"v\") \"Count\")) (%return (%id \"end\")))", cs);
        }

        [Fact]
        public void MembersOfOneNameAreRenamedAGetSetPairIsMergedAndASecondMigrationRunsInTheSameEngine()
        {
            // examples/src/Base.ast: fields end, Value, value, size and text, methods size(), Next(),
            // getLabel() and setLabel(String); Child.ast: class Child extends Base, writing end and
            // calling Next(), size(), setLabel("x") and getLabel() on a Base. The field size takes the
            // name of the method size() (search-conflict-names): it is renamed, with its use; names are
            // compared as written, so Value and value stay; end and Next are reserved words of Visual
            // Basic only. The pair getLabel/setLabel is one property label whose accessors are their
            // bodies, setLabel's parameter read as value (catch-set-get-is-methods, build-property);
            // the calls of the accessors are uses of the property, named from the call as the
            // invocation rules build it (an assignment to it, a read of it). Three migrations, one
            // Engine: each starts with the tables the previous one filled empty (init-migration).
            Engine engine = new Engine();
            engine.Eval(File.ReadAllText(Example("host.kbl")));
            string[] vb = MigrateProject(engine, "vb7", "Base", "Child");
            Assert.Contains(" (%fields-decl (%public) (%integer) (%field-decl \"end_Renamed\")) (%fields-decl (%public) (%integer) (%field-decl \"Value\"))"
                + " (%fields-decl (%public) (%integer) (%field-decl \"value\")) (%fields-decl (%protected) (%integer) (%field-decl \"size_Renamed_Field\"))", vb[0]);
            Assert.Contains(" (%method \"size\" (%integer) (%args) (%seq (%return (%id \"size_Renamed_Field\")))", vb[0]);
            Assert.Contains(" (%method \"Next_Renamed\" (%void) (%args) (%seq (%= (%id \"Value\") (%id \"value\")))", vb[0]);
            Assert.Contains(" (%seq (%call (%dot (%id \"other\") \"Next_Renamed\") (%param)) (%= (%id \"end_Renamed\") 1)"
                + " (%= (%dot (%id \"other\") \"end_Renamed\") (%call (%dot (%id \"other\") \"size\") (%param)))", vb[1]);
            string uses = " (%= (%dot (%id \"other\") \"Label\") \"x\")"
                + " (%temp-block (%upgrade-todo 1095 \"Class\" \"java.lang.String\") (%fields-decl (%id \"String\") (%field-decl \"s\" (%dot (%id \"other\") \"Label\")))))";
            Assert.Contains(uses, vb[1]);
            string note = "(%upgrade-todo 1095 \"Class\" \"java.lang.String\")";
            string property = " (%property ({0}) (%public) \"label\" (%id \"String\") (%args) (%get-property (%seq (%return (%id \"text\"))) (%embedded-comments [" + note + "] []))"
                + " (%set-property (%seq (%= (%id \"text\") (%id \"value\"))) (%embedded-comments [" + note + "] [])))";
            Assert.Contains("(%class \"Base\" (%public) (%extends)" + string.Format(property, "%overridable") + " (%fields-decl", vb[0]);
            Assert.DoesNotContain("Label\"", vb[0]);
            Assert.Equal(vb, MigrateProject(engine, "vb7", "Base", "Child"));
            string[] cs = MigrateProject(engine, "csharp", "Base", "Child");
            // C#'s reserved words tell case apart: the class Base is not base.
            Assert.Contains("(%class \"Base\" (%public)", cs[0]);
            Assert.Contains(" (%fields-decl (%public) (%integer) (%field-decl \"end\")) (%fields-decl (%public) (%integer) (%field-decl \"Value\"))"
                + " (%fields-decl (%public) (%integer) (%field-decl \"value\")) (%fields-decl (%protected) (%integer) (%field-decl \"size_Renamed_Field\"))", cs[0]);
            Assert.Contains(" (%seq (%call (%dot (%id \"other\") \"Next\") (%param)) (%= (%id \"end\") 1)", cs[1]);
            Assert.Contains("(%class \"Base\" (%public) (%extends)" + string.Format(property, "%virtual") + " (%fields-decl", cs[0]);
            Assert.DoesNotContain("Label\"", cs[0]);
            Assert.Contains(uses, cs[1]);
        }

        [Fact]
        public void EachKindOfMemberPairIsRenamedAndEachKindOfAccessorRecorded()
        {
            // search-conflict-names: a field and a method named as their class, an inner class then a
            // method of its name, a field then a class, a class then a field, a method then a field;
            // search-conflict-with-callback: a class whose parent is com.ms.dll.Callback; the property
            // rules: an is/set pair, a lone getter, an abstract getter, a lone setter, and a getter with a
            // parameter and one returning void, which are no property; each accessor's translation fills
            // its slot of the record (an abstract one has no body).
            string src = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N")) + "/", target = src + "out/";
            Directory.CreateDirectory(target);
            try
            {
                string m = "($method-decl ($$modifiers ($public){0}) ({1}) \"{2}\" ($$param-list{3}) ($$throws) ($block ($return)))";
                string f = "($fields-decl ($$modifiers ($public)) ($integer) ($field-decl \"{0}\" 0))", c = "($class-decl ($$modifiers ($public)) \"{0}\" ($extends{1}) ($$implements) ($block{2}))";
                Func<string, string, string> unit = (name, body) => "(segment ($unit \"" + name + "\" [] [] ($$imports) " + string.Format(c, name, "", " " + body) + "))";
                File.WriteAllText(src + "Thing.ast", unit("Thing", string.Format(f, "Thing") + string.Format(m, "", "$void", "Thing", "") + string.Format(c, "Inner", "", "")
                    + string.Format(m, "", "$void", "Inner", "") + string.Format(f, "Box") + string.Format(c, "Box", "", "") + string.Format(c, "Crate", "", "")
                    + string.Format(f, "Crate") + string.Format(m, "", "$void", "run", "") + string.Format(f, "run")));
                File.WriteAllText(src + "Cb.ast", "(segment ($unit \"Cb\" [] [] ($$imports) " + string.Format(c, "Cb", " ($id \"com.ms.dll.Callback\")", "") + "))");
                File.WriteAllText(src + "Props.ast", unit("Props", string.Format(m, "", "$boolean", "isReady", "") + string.Format(m, "", "$void", "setReady", " ($param ($boolean) \"r\")")
                    + string.Format(m, "", "$integer", "getCount", "") + string.Format(m, " ($abstract)", "$integer", "getSize", "") + string.Format(m, "", "$void", "setOnly", " ($param ($integer) \"v\")")
                    + string.Format(m, "", "$integer", "getAt", " ($param ($integer) \"i\")") + string.Format(m, "", "$void", "getNothing", "")));
                Engine engine = new Engine();
                engine.Eval(File.ReadAllText(Example("host.kbl")));
                engine.Eval("(migrate-project csharp \"" + src + "\" \"" + target + "\" \"Sample\" \"\" (list \"Thing\" \"Cb\" \"Props\"))");
                engine.Eval("(write-file \"" + target + "properties.txt\" (hashtable->segment *property-table*))");
                Assert.Null(engine.GetFatalErrorString());
                string thing = File.ReadAllText(target + "Thing.pl");
                foreach (string part in new[] { "(%field-decl \"Thing_Renamed_Field\")", "(%method \"Thing_Renamed_Method\" (%void)", "(%class \"Inner_Renamed_Class\"",
                    "(%method \"Inner\" (%void)", "(%field-decl \"Box_Renamed_Field\")", "(%class \"Box\"", "(%class \"Crate\"", "(%field-decl \"Crate_Renamed_Field\")",
                    "(%method \"run\" (%void)", "(%field-decl \"run_Renamed_Field\")" })
                    Assert.Contains(part, thing);
                Assert.Contains("(%class \"Cb_Class\" (%public) (%extends (%id \"com.ms.dll.Callback\"))", File.ReadAllText(target + "Cb.pl"));
                string body = "[(%seq (%return)) (%embedded-comments [] [])]";
                Assert.Equal("[(\"Props.ready\" (epair [(%virtual) (%public)] (%boolean) " + body + " " + body + ")) (\"Props.count\" (epair [(%virtual) (%public)] (%integer) " + body + " #f))"
                    + " (\"Props.size\" (epair [(%public) (%abstract)] (%integer) [(%nothing) (%embedded-comments [] [])] #f)) (\"Props.only\" (epair [(%virtual) (%public)] (%integer) #f " + body + "))"
                    + " (\"Props.at\" no_prop) (\"Props.nothing\" no_prop)]", File.ReadAllText(target + "properties.txt"));
            }
            finally { Directory.Delete(src, true); }
        }

        [Fact]
        public void AnAddOnAndARemoveOnMethodBecomeTheAccessorsOfAnEvent()
        {
            // examples/src/Ticker.ast: addOnTick(EventHandler h) and removeOnTick(EventHandler h), caught by
            // catch-add-remove-methods as the add and remove accessors of the event Tick, their parameter read as
            // value; removeOnly, whose letter after "On" is not a capital, stays a method.
            foreach (string language in new[] { "vb7", "csharp" })
            {
                string translated = Migrate("Ticker", new Engine(), language);
                string nothing = language == "vb7" ? "(%nothing)" : "(%null)";
                Assert.Contains(" (%event (" + (language == "vb7" ? "%overridable" : "%virtual") + ") (%public) \"Tick\" (%id \"EventHandler\") (%args)"
                    + " (%add-event (%seq (%= (%id \"handler\") (%id \"value\"))) (%embedded-comments [] []))"
                    + " (%remove-event (%seq (%= (%id \"handler\") " + nothing + ")) (%embedded-comments [] []))", translated);
                Assert.Contains(" (%method \"removeOnly\" (%void) (%args) (%seq (%= (%id \"handler\") " + nothing + "))", translated);
                Assert.DoesNotContain("OnTick", translated);
                Assert.Equal(translated.IndexOf("(%event "), translated.LastIndexOf("(%event "));
            }
        }

        [Fact]
        public void ACallOfAnAccessorIsAPropertyUseOnlyWhereThePropertyTableHoldsTheProperty()
        {
            // The invocation rules' get, set and is clauses: a call of an accessor of a recorded
            // property is its use (the set clause an assignment); getAt(int) and setMany(int, int)
            // are recorded as no_prop, so their calls stay calls (the property-table tests).
            string src = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N")) + "/", target = src + "out/";
            Directory.CreateDirectory(target);
            try
            {
                string m = "($method-decl ($$modifiers ($public)) ({0}) \"{1}\" ($$param-list{2}) ($$throws) ($block ($return{3})))";
                File.WriteAllText(src + "Acc.ast", "(segment ($unit \"Acc\" [] [] ($$imports) ($class-decl ($$modifiers ($public)) \"Acc\" ($extends) ($$implements) ($block"
                    + string.Format(m, "$integer", "getCount", "", " 0") + string.Format(m, "$void", "setCount", " ($param ($integer) \"c\")", "") + string.Format(m, "$boolean", "isReady", "", " #t")
                    + string.Format(m, "$integer", "getAt", " ($param ($integer) \"i\")", " 0") + string.Format(m, "$void", "setMany", " ($param ($integer) \"a\") ($param ($integer) \"b\")", "")
                    + "($method-decl ($$modifiers ($public)) ($void) \"run\" ($$param-list) ($$throws) ($block ($call ($id \"setCount\") ($call ($id \"getCount\")))"
                    + " ($if ($call ($id \"isReady\")) ($block ($return))) ($call ($id \"getAt\") 1) ($call ($id \"setMany\") 1 2)))))))");
                Engine engine = new Engine();
                engine.Eval(File.ReadAllText(Example("host.kbl")));
                engine.Eval("(migrate-project csharp \"" + src + "\" \"" + target + "\" \"Sample\" \"\" (list \"Acc\"))");
                Assert.Null(engine.GetFatalErrorString());
                Assert.Contains("(%seq (%= (%id \"Count\") (%id \"Count\")) (%if (%id \"Ready\") (%seq (%return)) (%embedded-comments [] [] []))"
                    + " (%call (%id \"getAt\") (%param 1)) (%call (%id \"setMany\") (%param 1 2)))", File.ReadAllText(target + "Acc.pl"));
            }
            finally { Directory.Delete(src, true); }
        }

        /// <summary>migrate-project on Base and Child; answers Base.pl and Child.pl.</summary>
        static string[] MigrateProject(Engine engine, string language, params string[] names)
        {
            string target = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(target);
            try
            {
                engine.Eval("(migrate-project " + language + " \"" + Example("src") + "/\" \"" + target + "\" \"Sample\" \"\" (list \"" + string.Join("\" \"", names) + "\"))");
                Assert.Null(engine.GetFatalErrorString());
                return Array.ConvertAll(names, name => File.ReadAllText(Path.Combine(target, name + ".pl")));
            }
            finally { Directory.Delete(target, true); }
        }

        [Fact]
        public void AStaticMethodWithOperatorsTranslatesForCsharp()
        {
            // examples/src/Calc.ast: public static int add(int a, int b) { if (a > 0) return a + b; else return (b + 1); }
            // public static int mix(int a, int b, boolean f, Object o) { int r = (a - b) * a / b % 7; r += a << 2;
            //   r = r | b & 1; if (!f && o instanceof String || a > b) r = f ? a : b; return r ^ 1; }
            Assert.Equal("[(%unit (%namespace) (%imports (%import \"System\")) (%class \"Calc\" (%public) (%extends)"
                + " (%method \"add\" (%integer) (%args (%variable (%var \"a\") (%integer)) (%variable (%var \"b\") (%integer)))"
                + " (%seq (%if (%> (%id \"a\") 0) (%seq (%return (%+ (%id \"a\") (%id \"b\")))) (%seq (%return (%paren (%+ (%id \"b\") 1)))) (%embedded-comments [] [] [])))"
                + " (%public) (%static) (%embedded-comments []) (%embedded-comments []))"
                + " (%upgrade-todo 1095 \"Class\" \"java.lang.Object\") (%method \"mix\" (%integer) (%args (%variable (%var \"a\") (%integer)) (%variable (%var \"b\") (%integer)) (%variable (%var \"f\") (%boolean)) (%variable (%var \"o\") (%id \"Object\")))"
                + " (%seq (%fields-decl (%integer) (%field-decl \"r\" (%% (%/ (%* (%paren (%- (%id \"a\") (%id \"b\"))) (%id \"a\")) (%id \"b\")) 7)))"
                + " (%+= (%id \"r\") (%paren (%<< (%id \"a\") 2))) (%= (%id \"r\") (%bit-or (%id \"r\") (%bit-and (%id \"b\") 1)))"
                + " (%temp-block (%upgrade-todo 1095 \"Class\" \"java.lang.String\") (%if (%or (%and (%! (%id \"f\")) (%is (%id \"o\") (%id \"String\"))) (%> (%id \"a\") (%id \"b\")))"
                + " (%seq (%= (%id \"r\") (%? (%id \"f\") (%id \"a\") (%id \"b\")))) (%embedded-comments [] [] [])))"
                + " (%return (%bit-xor (%id \"r\") 1))) (%public) (%static) (%embedded-comments []) (%embedded-comments [])) (%embedded-comments [])))]",
                Migrate("Calc", new Engine(), "csharp"));
        }

        [Fact]
        public void AClassWithArraysTranslatesItsArrayTypesCreationsAndAccesses()
        {
            // examples/src/Grid.ast: public class Grid { private int[] cells; private int totals[];
            // private int[] slots = new int[3]; private int[] ones = {1, 1}; private static int[] cache = new int[4];
            // public Grid(int size) { cells = new int[size]; totals = new int[] {1, 2}; }
            // public int sum(int[] values) { int[] copy = new int[3]; int[][] table = new int[2][3];
            // int total = values[0] + copy[1]; table[1][2] = total; cells[0] = table[1][2]; return totals[1]; }
            // public String first(String[] names) { return names[0]; } }
            // The field initializers move into InitBlock, which the constructor calls first; under vb7 an array created with a size is
            // sized by a ReDim of its reference (the size less one) in place of the assignment. The static field's creation
            // moves into the static constructor (under vb7 with the note that it moved).
            Assert.Equal("[(%unit (%namespace) (%imports (%import \"System\")) (%class \"Grid\" (%public) (%extends) (%method \"InitBlock\" (%void) (%args)"
                + " (%seq (%= (%id \"slots\") (%new-array (%integer) 3 0)) (%= (%id \"ones\") (%new-array (%integer) 1 (%{} 1 1)))) (%private) (%embedded-comments []))"
                + " (%fields-decl (%private) (%array (%integer) 1) (%field-decl \"cells\")) (%fields-decl (%private) (%array (%integer) 1) (%field-decl \"totals\"))"
                + " (%upgrade-todo 1005 \"slots\" \"method\" \"InitBlock\") (%fields-decl (%private) (%array (%integer) 1) (%field-decl \"slots\"))"
                + " (%upgrade-todo 1005 \"ones\" \"method\" \"InitBlock\") (%fields-decl (%private) (%array (%integer) 1) (%field-decl \"ones\"))"
                + " (%fields-decl (%private) (%static) (%array (%integer) 1) (%field-decl \"cache\"))"
                + " (%method \"Grid\" (%args (%variable (%var \"size\") (%integer)))"
                + " (%seq (%call (%id \"InitBlock\") (%param)) (%= (%id \"cells\") (%new-array (%integer) (%id \"size\") 0)) (%= (%id \"totals\") (%new-array (%integer) 1 (%{} 1 2)))) (%public) (%embedded-comments []) (%embedded-comments []))"
                + " (%method \"sum\" (%integer) (%args (%variable (%var \"values\") (%array (%integer) 1)))"
                + " (%seq (%fields-decl (%array (%integer) 1) (%field-decl \"copy\" (%new-array (%integer) 3 0)))"
                + " (%temp-block (%fields-decl (%array (%integer) 2) (%field-decl \"table\" (%new-array (%integer) 2 1)))"
                + " (%for [(%fields-decl (%integer) (%field-decl \"i\" 0))] (%< (%id \"i\") 2) (%pos++ (%id \"i\"))"
                + " (%seq (%= (%array-access (%id \"table\") (%id \"i\")) (%new-array (%integer) 3 0))) (%embedded-comments [] [])))"
                + " (%fields-decl (%integer) (%field-decl \"total\" (%+ (%array-access (%id \"values\") 0) (%array-access (%id \"copy\") 1))))"
                + " (%= (%array-access (%id \"table\") 1 2) (%id \"total\")) (%= (%array-access (%id \"cells\") 0) (%array-access (%id \"table\") 1 2))"
                + " (%return (%array-access (%id \"totals\") 1))) (%public) (%virtual) (%embedded-comments []) (%embedded-comments []))"
                + " (%upgrade-todo 1095 \"Class\" \"java.lang.String\") (%method \"first\" (%id \"String\") (%args (%variable (%var \"names\") (%array (%id \"String\") 1))) (%seq"
                + " (%return (%array-access (%id \"names\") 0))) (%public) (%virtual) (%embedded-comments []) (%embedded-comments []))"
                + " (%method \"Grid\" () (%args) (%seq (%= (%id \"cache\") (%new-array (%integer) 4 0))) (%static) (%embedded-comments [])) (%embedded-comments [])))]",
                Migrate("Grid", new Engine(), "csharp"));
            Assert.Equal("[(%unit (%namespace) (%imports) (%class \"Grid\" (%public) (%extends)"
                + " (%method \"InitBlock\" (%void) (%args)"
                + " (%seq (%temp-block) (%vb-redim (%id \"slots\") 2) (%= (%id \"ones\") (%new-array (%integer) 1 (%{} 1 1)))) (%private) (%embedded-comments []))"
                + " (%fields-decl (%private) (%array (%integer) 1) (%field-decl \"cells\")) (%fields-decl (%private) (%array (%integer) 1) (%field-decl \"totals\"))"
                + " (%upgrade-todo 1005 \"slots\" \"method\" \"InitBlock\") (%fields-decl (%private) (%array (%integer) 1) (%field-decl \"slots\"))"
                + " (%upgrade-todo 1005 \"ones\" \"method\" \"InitBlock\") (%fields-decl (%private) (%array (%integer) 1) (%field-decl \"ones\"))"
                + " (%upgrade-todo 1005 \"cache\" \"static method\" \"Grid\") (%fields-decl (%private) (%shared) (%array (%integer) 1) (%field-decl \"cache\"))"
                + " (%method \"Grid\" (%args (%variable (%byval) (%var \"size\") (%integer)))"
                + " (%seq (%call (%id \"InitBlock\") (%param)) (%temp-block (%temp-block) (%vb-redim (%id \"cells\") (%- (%id \"size\") 1))) (%= (%id \"totals\") (%new-array (%integer) 1 (%{} 1 2)))) (%public) (%embedded-comments []) (%embedded-comments []))"
                + " (%method \"sum\" (%integer) (%args (%variable (%byval) (%var \"values\") (%array (%integer) 1))) (%seq"
                + " (%temp-block (%fields-decl (%array (%integer) 1) (%field-decl \"copy\")) (%vb-redim (%id \"copy\") 2))"
                + " (%temp-block (%fields-decl (%array (%integer) 2) (%field-decl \"table\")) (%vb-redim (%id \"table\") 1)"
                + " (%for [(%fields-decl (%integer) (%field-decl \"i\" 0))] (%< (%id \"i\") 2) (%pos++ (%id \"i\"))"
                + " (%seq (%temp-block (%temp-block) (%vb-redim (%array-access (%id \"table\") (%id \"i\")) 2))) (%embedded-comments [] [])))"
                + " (%fields-decl (%integer) (%field-decl \"total\" (%+ (%array-access (%id \"values\") 0) (%array-access (%id \"copy\") 1))))"
                + " (%= (%array-access (%id \"table\") 1 2) (%id \"total\")) (%= (%array-access (%id \"cells\") 0) (%array-access (%id \"table\") 1 2))"
                + " (%return (%array-access (%id \"totals\") 1))) (%public) (%overridable) (%embedded-comments []) (%embedded-comments []))"
                + " (%upgrade-todo 1095 \"Class\" \"java.lang.String\") (%method \"first\" (%id \"String\") (%args (%variable (%byval) (%var \"names\") (%array (%id \"String\") 1))) (%seq"
                + " (%return (%array-access (%id \"names\") 0))) (%public) (%overridable) (%embedded-comments []) (%embedded-comments []))"
                + " (%method \"Grid\" () (%args) (%seq (%temp-block) (%vb-redim (%id \"cache\") 3)) (%static) (%embedded-comments [])) (%embedded-comments [])))]",
                Migrate("Grid", new Engine()));
        }

        [Fact]
        public void ComAndDllDirectivesTranslateForBothLanguages()
        {
            // examples/src/ComFoo.ast: a COM class (a wrapper of a COM class, which the rules comment out
            // with an upgrade note) and its COM method; a registered COM class with two COM methods, each
            // given its directive once and put in the order of their vtable offsets; a COM struct; a DLL
            // struct with a struct-mapped String field; a native method imported from a DLL and called from
            // another method.
            string vb7 = Migrate("ComFoo", new Engine());
            Assert.StartsWith("[(%unit (%namespace) (%imports (%import \"System.Runtime.InteropServices\"))"
                + " (%class \"ComFoo\" (%public) (%extends) (%upgrade-todo 1141 \"ComFoo\") (%/* (%com-method 100 \"\") (%method \"getValue\"", vb7);
            Assert.Contains(" (%temp-block (%com-register \"Sample.ComBar\") (%com-class) (%class \"ComBar\" (%public) (%extends)"
                + " (%com-method 1 \"PreserveSig\") (%method \"reset\" (%void) (%args) (%seq (%return)) (%public) (%overridable) (%embedded-comments []) (%embedded-comments []))"
                + " (%com-method 2 \"\") (%method \"count\" (%integer) (%args) (%seq (%return 0)) (%public) (%overridable) (%embedded-comments []) (%embedded-comments [])) (%embedded-comments [])))", vb7);
            Assert.Contains(" (%temp-block (%com-struct \"LayoutKind.Sequential\" \"CharSet=CharSet.Auto\" \"8\") (%class \"ComPoint\"", vb7);
            Assert.Contains(" (%temp-block (%dll-struct \"CharSet:=CharSet.Auto\" \"4\") (%class \"Rect\" (%public) (%extends)"
                + " (%upgrade-todo 1095 \"Class\" \"java.lang.String\") (%dll-structmap \"0\" \"UnmanagedType.ByValTStr\" (%= (%id \"SizeConst\") 32) [(%fields-decl (%public) (%id \"String\") (%field-decl \"name\"))])", vb7);
            Assert.Contains(" (%dll-import \"USER32\" \"CharSet:=CharSet.Auto\" (%= (%id \"EntryPoint\") \"MessageBoxA\") (%= (%id \"SetLastError\") (%true))"
                + " (%method \"messageBox\" (%integer) (%args (%variable (%byval) (%var \"hwnd\") (%integer)) (%variable (%byval) (%var \"text\") (%id \"String\"))) (%seq) (%public) (%shared) (%native)", vb7);
            Assert.Contains(" (%method \"show\" (%integer) (%args) (%seq (%return (%call (%id \"messageBox\") (%param 0 \"hi\"))))", vb7);
            string csharp = Migrate("ComFoo", new Engine(), "csharp");
            Assert.Contains(" (%temp-block (%dll-struct \"CharSet=CharSet.Auto\" \"4\") (%class \"Rect\"", csharp);
            Assert.Contains(" (%dll-import \"USER32\" \"CharSet=CharSet.Auto\" (%= (%id \"EntryPoint\") \"MessageBoxA\") (%= (%id \"SetLastError\") (%true))"
                + " (%method \"messageBox\" (%integer) (%args (%variable (%var \"hwnd\") (%integer)) (%variable (%var \"text\") (%id \"String\"))) (%public) (%static) (%extern)", csharp);
        }

        [Fact]
        public void FieldInitializersAndInitializerBlocksMoveIntoTheInitBlockTheConstructorCalls()
        {
            // examples/src/Bag.ast: private ArrayList items = new ArrayList(); examples/src/Tally.ast:
            // private static int start = compute(); static { runs = 0; } { count = start; runs++; }
            // The static field's initializer moves into the static constructor, ahead of the static block.
            string initBlock = " (%method \"InitBlock\" (%void) (%args) (%seq ";
            string bag = Migrate("Bag", new Engine());
            Assert.Contains("(%class \"Bag\" (%public) (%extends) (%method \"Bag\" (%args) (%seq (%call (%id \"InitBlock\") (%param))) (%public))"
                + initBlock + "(%= (%id \"items\") (%new (%call (%id \"ArrayList\") (%param))))) (%private) (%embedded-comments []))"
                + " (%upgrade-todo 1005 \"items\" \"method\" \"InitBlock\") (%fields-decl (%private) (%id \"ArrayList\") (%field-decl \"items\"))", bag);
            string tally = Migrate("Tally", new Engine(), "csharp");
            Assert.Contains("(%class \"Tally\" (%public) (%extends) (%method \"Tally\" (%args) (%seq (%call (%id \"InitBlock\") (%param))) (%public))"
                + initBlock + "(%= (%id \"count\") (%id \"start\")) (%pos++ (%id \"runs\")))", tally);
            Assert.Contains(" (%upgrade-todo 1005 \"start\" \"static method\" \"Tally\") (%fields-decl (%private) (%static) (%integer) (%field-decl \"start\")) (%fields-decl (%private) (%static) (%integer) (%field-decl \"runs\"))", tally);
            Assert.Contains(" (%method \"Tally\" () (%args) (%seq (%= (%id \"start\") (%call (%id \"compute\") (%param))) (%seq (%= (%id \"runs\") 0))) (%static) (%embedded-comments []))", tally);
        }

        [Fact]
        public void TrySwitchLabelledLoopAndDoTranslateForBothLanguages()
        {
            // examples/src/Flow.ast: try { a = 1; } catch (Exception e) { return; } finally { a = 2; }
            // switch (a) { case 1: break; case 2: return; default: a = 0; break; }
            // outer: while (a > 0) { if (a == 1) { break outer; } a++; continue outer; }  do { a++; } while (a < 10);
            // and jump(int n): loops that only continue to their labels, a for (scan), a while (skip) and a do (again),
            // switch (n) { case 3: r = 1; break; case 4: r = 2; default: r += 5; } and switch (r) { case 1: n = 1; default: n += 5; case 2: n = 2; }
            string vb = Migrate("Flow", new Engine());
            Assert.Contains("(%seq (%temp-block (%upgrade-todo 1095 \"Class\" \"java.lang.Exception\") (%try (%seq (%= (%id \"a\") 1)) (%catch (%variable (%var \"e\") (%id \"Exception\")) (%seq (%return)))"
                + " (%finally (%seq (%= (%id \"a\") 2)) (%embedded-comments [] [])) (%embedded-comments [])))"
                + " (%switch (%id \"a\") (%seq (%case 1 (%seq-transition (%break)) (%embedded-comments [])) (%case 2 (%seq-transition (%return)) (%embedded-comments []))"
                + " (%default (%seq-transition (%= (%id \"a\") 0) (%break)) (%embedded-comments))) (%embedded-comments [] []))"
                + " (%temp-block (%while (%> (%id \"a\") 0) (%seq (%if (%== (%id \"a\") 1) (%seq (%break \"outer\")) (%embedded-comments [] [] [])) (%pos++ (%id \"a\"))"
                + " (%continue \"outer\") (%label \"outer\")) (%embedded-comments [] [])) (%upgrade-todo 1011 \"Label\" \"outer_brk\") (%label \"outer_brk\" (%embedded-comments [])) (%blank-line 1))"
                + " (%do (%seq (%pos++ (%id \"a\"))) (%< (%id \"a\") 10) (%embedded-comments [] [] [])))", vb);
            // A continue to a label jumps to the label put at the end of the loop's body, under the label's name.
            Assert.Contains(" (%seq (%if (%== (%id \"i\") 2) (%seq (%continue \"scan\")) (%embedded-comments [] [] [])) (%*= (%id \"r\") 2) (%label \"scan\" (%embedded-comments [])))", vb);
            Assert.Contains(" (%+= (%id \"r\") 1) (%label \"skip\" (%embedded-comments [])))", vb);
            Assert.Contains(" (%-= (%id \"r\") 1) (%label \"again\" (%embedded-comments []))) (%< (%id \"n\") 3)", vb);
            // A case falling into the default jumps to a label put at the default's start.
            Assert.Contains(" (%case 4 (%seq-transition (%= (%id \"r\") 2) (%goto \"Generate_label4\") (%blank-line 1)) (%embedded-comments []))"
                + " (%default (%seq-transition (%upgrade-todo 1011 \"Label\" \"Generate_label4\") (%label \"Generate_label4\" (%embedded-comments [])) (%blank-line 1)"
                + " (%+= (%id \"r\") 5)) (%embedded-comments))", vb);
            // A default in the middle goes last with the label of the case falling into it; the case it falls into gets a
            // label, and the last case, which falls off the end, no goto.
            Assert.Contains("(%switch (%id \"r\") (%seq (%case 1 (%seq-transition (%= (%id \"n\") 1) (%goto \"Generate_label5\") (%blank-line 1)) (%embedded-comments []))"
                + " (%case 2 (%seq-transition (%upgrade-todo 1011 \"Label\" \"Generate_label6\") (%label \"Generate_label6\" (%embedded-comments [])) (%blank-line 1) (%= (%id \"n\") 2)) (%embedded-comments []))"
                + " (%default (%seq-transition (%upgrade-todo 1011 \"Label\" \"Generate_label5\") (%label \"Generate_label5\" (%embedded-comments [])) (%blank-line 1) (%+= (%id \"n\") 5)"
                + " (%goto (%case-label \"Generate_label6\"))) (%embedded-comments)))", vb);
            Assert.DoesNotContain("goto-next", vb);
            string cs = Migrate("Flow", new Engine(), "csharp");
            Assert.Contains(" (%catch (%variable (%var \"e\") (%id \"Exception\")) (%seq (%return)) (%embedded-comments [(%upgrade-todo 1095 \"Class\" \"java.lang.Exception\")] [] []))", cs);
            // The default ends in break, so C#'s rule for the last case adds no second one.
            Assert.Contains(" (%default (%seq-transition (%= (%id \"a\") 0) (%break)) (%embedded-comments)))", cs);
            Assert.Contains(" (%continue \"outer\") (%upgrade-todo 1014 \"outer\") (%label \"outer\" (%embedded-comments [])) (%null-statement))", cs);
            Assert.Contains(" (%continue \"scan\")) (%embedded-comments [] [] [])) (%*= (%id \"r\") 2) (%upgrade-todo 1014 \"scan\") (%label \"scan\" (%embedded-comments [])) (%null-statement))", cs);
            Assert.Contains(" (%case 4 (%seq-transition (%= (%id \"r\") 2) (%goto (%default))) (%embedded-comments [])) (%default (%seq-transition (%+= (%id \"r\") 5) (%break)) (%embedded-comments))", cs);
            Assert.Contains(" (%case 1 (%seq-transition (%= (%id \"n\") 1) (%goto (%default))) (%embedded-comments [])) (%default (%seq-transition (%+= (%id \"n\") 5) (%goto (%case-label 2))) (%embedded-comments))"
                + " (%case 2 (%seq-transition (%= (%id \"n\") 2) (%break)) (%embedded-comments []))", cs);
        }

        [Fact]
        public void AnImportAnInterfaceAndAnAnonymousClassTranslate()
        {
            // examples/src/Shapes.ast: import java.util.Vector; interface Shape { int SIDES = 4; int area(); }
            // public class Shapes { private Vector all; public Shape unit() { return new Shape() { public int area() { return 1; } }; } }
            // The front end calls java.util.Vector an import of the Java library (a system import), which gives no %import.
            string translated = Migrate("Shapes", new Engine());
            Assert.StartsWith("[(%unit (%namespace) (%imports)"
                + " (%temp-block (%structure (%friend) \"Shape_Fields\" (%seq (%fields-decl (%public) (%readonly) (%shared) (%integer) (%field-decl \"SIDES\" 4))))"
                + " (%interface \"Shape\" (%extends) (%friend) (%seq (%upgrade-todo 1045 \"Shape\" \"Shape_Fields\") (%method \"area\" (%integer) (%args)", translated);
            Assert.Contains(" (%class \"AnonymousClassShape\" (%public) (%extends) (%implements (%id \"Shape\"))", translated);
            Assert.Contains(" (%fields-decl (%private) (%id \"Shapes\") (%field-decl \"enclosingInstance\"))"
                + " (%property (%public) \"Enclosing_Instance\" (%id \"Shapes\") (%args) (%get-property (%seq (%return (%id \"enclosingInstance\")))))"
                + " (%method \"area\" (%integer) (%args) (%seq (%return 1)) (%public) (%overridable)", translated);
            Assert.Contains(" (%method \"unit\" (%id \"Shape\") (%args) (%seq (%return (%new (%call (%id \"AnonymousClassShape\") (%param (%id \"Me\"))))))", translated);
        }

        [Fact]
        public void AnonymousClassesOfABaseWithArgumentsOfOneInterfaceTwiceAndOfAMemberClassTranslateWhole()
        {
            // examples/src/Anons.ast: interface Task; class Pair { Pair(int x, int y) … }; class Outer { public class Inner …; make() { return this.new Inner() {…}; } };
            // class Anons { pair() { return new Pair(1, 2) {…}; } first() and second() { return new Task() {…}; } }
            // class Nested { inner(Outer o) { Object plain = o.new Inner(); Object body = o.new Inner() {…}; } }
            foreach (string language in new[] { "vb7", "csharp" })
            {
                string translated = Migrate("Anons", new Engine(), language);
                string me = language == "vb7" ? "Me" : "this", byval = language == "vb7" ? "(%byval) " : "";
                Assert.DoesNotContain("($", translated);
                Assert.DoesNotContain("~unresolved", translated);
                Assert.Contains(" (%method \"AnonymousClassPair\" (%args (%variable " + byval + "(%var \"enclosingInstance\") (%id \"Anons\"))"
                    + " (%variable " + byval + "(%var \"param1\") (%integer)) (%variable " + byval + "(%var \"param2\") (%integer)))"
                    + " (%seq (%call (%id \"InitBlock\") (%param (%id \"enclosingInstance\")))", translated);
                Assert.Contains("(%new (%call (%id \"AnonymousClassPair\") (%param (%id \"" + me + "\") 1 2)))", translated);
                Assert.Contains("(%call (%id \"" + (language == "vb7" ? "MyBase" : "base") + "\") (%param (%id \"param1\") (%id \"param2\")))", translated);
                foreach (string name in new[] { "Pair", "Task", "Task1", "Inner", "Inner1" })
                    Assert.Equal(translated.IndexOf("(%class \"AnonymousClass" + name + "\" "), translated.LastIndexOf("(%class \"AnonymousClass" + name + "\" "));
                Assert.Contains("(%new (%call (%id \"AnonymousClassTask\") (%param (%id \"" + me + "\"))))", translated);
                Assert.Contains("(%new (%call (%id \"AnonymousClassTask1\") (%param (%id \"" + me + "\"))))", translated);
                foreach (string name in new[] { "Inner", "Inner1" })
                    Assert.Contains(" (%class \"AnonymousClass" + name + "\" (%public) (%extends (%id \"Outer.Inner\"))"
                        + " (%method \"AnonymousClass" + name + "\" (%args (%variable " + byval + "(%var \"enclosingInstance\") (%id \"Outer\")))", translated);
                Assert.Contains("(%return (%new (%call (%id \"AnonymousClassInner\") (%param (%id \"" + me + "\")))))", translated);
                Assert.Contains("(%field-decl \"plain\" (%new (%call (%dot (%id \"Outer\") \"Inner\") (%param (%id \"o\")))))", translated);
                Assert.Contains("(%field-decl \"body\" (%new (%call (%id \"AnonymousClassInner1\") (%param (%id \"o\")))))", translated);
            }
        }

        [Fact]
        public void AJspPageClassWritesItsCodeBehindWithTheMethodItsMarkerMoves()
        {
            // examples/src/Page.ast: a ($jsp) class whose method holds the marker comment
            // "/*jsp@aspxBeginMethod*/ greeting_BODY" and, after it, the block that becomes that method;
            // then "/*jsp@aspxBegin*/", int hits = 1; visits++; "/*jsp@aspxEnd*/" (the two statements move
            // to the code-behind) and "/*jsp@aspxAddErrorCode*/" (the page's error handler).
            foreach (string language in new[] { "vb7", "csharp" })
            {
                string target = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(target);
                try
                {
                    Engine engine = new Engine();
                    engine.Eval(File.ReadAllText(Example("host.kbl")));
                    engine.Eval("(entry-point " + language + " \"" + Example("src") + "/\" \"" + target + "\" \"Sample\" \"\" (list \"Page\"))");
                    Assert.Null(engine.GetFatalErrorString());
                    Assert.Contains("(%class \"Page\" (%public) (%extends) (%fields-decl (%private) (%integer) (%field-decl \"visits\"))"
                        + " (%method \"show\" (%void) (%args) (%seq (%temp-block) (%temp-block) (%temp-block) (%temp-block) (%temp-block) (%temp-block) (%temp-block) (%return))",
                        File.ReadAllText(Path.Combine(target, "Page.pl")));
                    string codeBehind = File.ReadAllText(Path.Combine(target, "Page.pl.cb"));
                    Assert.StartsWith("(%unit (%namespace \"Sample\") (%imports (%import \"System\")) (%class \"Page\" (%public) (%extends (%id \"System.Web.UI.Page\"))"
                        + " (%constant-expression \"#region Web Form Designer generated code\")", codeBehind);
                    Assert.Contains(" (%method \"InitializeComponent\" (%void) (%args) (%embedded-comments) (%seq [(%+= (%dot (%dot (%id \"this\") \"greeting\") \"Body\")"
                        + " (%new (%call (%dot (%id \"Support\") \"EventHandler\") (%param (%dot (%id \"this\") \"greeting_BODY\")))))"
                        + " (%+= (%dot (%id \"this\") \"Error\") (%new (%call (%dot (%id \"System\") \"EventHandler\") (%param (%dot (%id \"this\") \"Page_Error\")))))]) (%private))", codeBehind);
                    Assert.Contains(" (%call (%id \"InitializeComponent\") (%param)) (%call (%dot (%id \"base\") \"OnInit\") (%param (%id \"e\")))) (%protected) (%override))", codeBehind);
                    string handlerArgs = " (%args (%variable (%byval) (%var \"sender\") (%id \"object\")) (%variable (%byval) (%var \"e\") (%id \"System.EventArgs\")))";
                    Assert.EndsWith(" (%constant-expression \"#endregion\") (%blank-line 1)"
                        + " [(%temp-block) (%fields-decl (%integer) (%field-decl \"hits\" 1)) (%pos++ (%id \"visits\"))]"
                        + " [(%method \"greeting_BODY\" (%void)" + handlerArgs + " (%embedded-comments) (%seq (%pos++ (%id \"visits\")) (%return)) (%private))"
                        + " (%method \"Page_Error\" (%void)" + handlerArgs
                        + " (%embedded-comments) (%seq (%call (%dot (%id \"Server\") \"Execute\") (%param (%id \"ErrorPage\")))) (%private))]))", codeBehind);
                }
                finally { Directory.Delete(target, true); }
            }
        }

        [Fact]
        public void AFramesListenersBecomeEventHandlersAndTheTextListenerIsWiredToTheControlsEvent()
        {
            // examples/src/Win.ast: class Win extends Frame implements ActionListener, TextListener, with
            // Button b and TextField t, b.addActionListener(this), t.addTextListener(this), actionPerformed
            // and textValueChanged. Each listener method becomes a .NET handler (sender, EventArgs) through
            // the AWT special maps; t's registration becomes its TextChanged event wired to the handler
            // (the listeners table, keyed TextValueChanged, asked for textValueChanged); no map knows
            // addActionListener, which stays a call with its argument translated.
            foreach (string language in new[] { "vb7", "csharp" })
            {
                string me = language == "vb7" ? "Me" : "this";
                string translated = Migrate("Win", new Engine(), language);
                Assert.Contains(" (%temp-block (%upgrade-todo 1095 \"Method\" \"java.awt.Button.addActionListener\") (%call (%dot (%id \"b\") \"addActionListener\") (%param (%id \"" + me + "\"))))", translated);
                Assert.Contains(" (%temp-block (%temp-block) (%+= (%dot (%id \"t\") \"TextChanged\") (%new (%call (%id \"System.EventHandler\") (%param (%dot (%id \"" + me + "\") \"textValueChanged\"))))))", translated);
                string handler = " (%void) (%args (%variable (%byval) (%var \"event_sender\") (%id \"System.Object\")) (%variable (%byval) (%var \"e\") (%id \"System.EventArgs\")))";
                Assert.Contains(" (%method \"actionPerformed\"" + handler + " (%seq (%temp-block (%upgrade-todo 1095 \"Method\" \"java.awt.Frame.setTitle\") (%call (%id \"setTitle\") (%param \"clicked\")))) (%public)", translated);
                Assert.Contains(" (%method \"textValueChanged\"" + handler + " (%seq (%temp-block (%upgrade-todo 1095 \"Method\" \"java.awt.Frame.setTitle\") (%upgrade-todo 1095 \"Method\" \"java.awt.TextComponent.getText\")"
                    + " (%call (%id \"setTitle\") (%param (%call (%dot (%id \"t\") \"getText\") (%param)))))) (%public)", translated);
            }
        }

        [Fact]
        public void AnAppletStartsAndStopsOnTheFormsEventsAndAnswersItsParameters()
        {
            // examples/src/Hello.ast: class Hello extends Applet, whose init reads getParameter("msg"). The
            // constructor's InitBlock sets the made isActive's field and wires Load and Disposed to handlers that call init and start, and stop;
            // the parameter the code asks for gets a field, a property and a case of getParameter. Applet's methods
            // Hello lacks (start, stop, getParameterInfo, …) are made as empty public methods of their types.
            foreach (string language in new[] { "vb7", "csharp" })
            {
                string translated = Migrate("Hello", new Engine(), language);
                Assert.Contains(" (%method \"start\" (%void) (%args) (%seq) (%public)", translated);
                Assert.Contains(" (%method \"stop\" (%void) (%args) (%seq) (%public)", translated);
                Assert.Contains(" (%method \"getParameterInfo\" (%array (%id \"java.lang.String\") 2) (%args) (%seq) (%public)", translated);
                Assert.Contains(" (%method \"getDocumentBase\" (%id \"java.net.URL\") (%args) (%seq) (%public)", translated);
                Assert.DoesNotContain("($", translated);
                Assert.Contains("(%imports (%import \"System\") (%import \"System.Collections\") (%import \"System.ComponentModel\") (%import \"System.Drawing\") (%import \"System.Data\") (%import \"System.Windows.Forms\"))", translated);
                Assert.Contains(" (%method \"InitBlock\" (%void) (%args) (%seq (%= (%id \"isActiveVar\") (%id \"true\")) (%+= (%dot (%this) \"Load\") (%new (%call (%dot (%id \"System\") \"EventHandler\") (%param (%dot (%this) \"Hello_StartEventHandler\")))))"
                    + " (%+= (%dot (%this) \"Disposed\") (%new (%call (%dot (%id \"System\") \"EventHandler\") (%param (%dot (%this) \"Hello_StopEventHandler\")))))) (%private)", translated);
                string args = " (%args (%variable (%var \"sender\") (%dot (%id \"System\") \"Object\")) (%variable (%var \"e\") (%dot (%id \"System\") \"EventArgs\")))";
                Assert.Contains(" (%method \"Hello_StartEventHandler\" (%void)" + args + " (%seq (%call (%id \"init\") (%param)) (%call (%id \"start\") (%param))) (%private)", translated);
                Assert.Contains(" (%method \"Hello_StopEventHandler\" (%void)" + args + " (%seq (%call (%id \"stop\") (%param))) (%private)", translated);
                Assert.Contains(" (%fields-decl (%private) (%id \"String\") (%field-decl \"msgVar\")) (%property (%public) \"msg\" (%id \"String\") (%args)"
                    + " (%get-property (%seq (%return (%id \"msgVar\")))) (%set-property (%seq (%= (%id \"msgVar\") (%id \"value\")))))"
                    + " (%method \"getParameter\" (%id \"String\") (%args (%variable (%var \"paramName\") (%dot (%id \"System\") \"String\")))"
                    + " (%seq (%switch (%id \"paramName\") (%seq (%case \"msg\" (%seq-transition (%return (%id \"msg\"))) (%embedded-comments []))"
                    + " (%default (%seq-transition (%return (%null))) (%embedded-comments [])) (%embedded-comments [] [])))) (%public)", translated);
            }
        }

        [Fact]
        public void AServletBecomesAPageWithItsDesignerRegion()
        {
            // examples/src/Srv.ast: class Srv extends HttpServlet with doGet. The class is marked for review
            // (1198) and gets the Web Form designer region: InitializeComponent wiring Load to Page_Load, and
            // OnInit calling it and the base's OnInit.
            foreach (string language in new[] { "vb7", "csharp" })
            {
                string translated = Migrate("Srv", new Engine(), language);
                Assert.Contains(" (%temp-block (%upgrade-todo 1198) (%class \"Srv\" (%public) (%extends (%id \"HttpServlet\")) (%constant-expression \"#region Web Form Designer generated code\")", translated);
                Assert.Contains(" (%method \"InitializeComponent\" (%void) (%args) (%seq (%+= (%dot (%id \"this\") \"Load\") (%new (%call (%dot (%id \"System\") \"EventHandler\") (%param (%dot (%id \"this\") \"Page_Load\")))))) (%private))"
                    + " (%method \"OnInit\" (%void) (%args (%variable (%byval) (%var \"e\") (%id \"System.EventArgs\"))) (%seq (%// \"\") (%// \"CODEGEN: This call is required by the ASP.NET Web Form Designer.\") (%// \"\")"
                    + " (%call (%id \"InitializeComponent\") (%param)) (%call (%dot (%id \"base\") \"OnInit\") (%param (%id \"e\")))) (%protected) (%override)) (%constant-expression \"#endregion\")", translated);
                Assert.Contains(" (%method \"doGet\" (%void)", translated);
            }
        }

        [Fact]
        public void MembersOfLibraryTypesThatTheCodeCallsReachTheirMaps()
        {
            // examples/src/Lists.ast: import java.util.Vector; import java.util.*; fields Vector list, Hashtable table,
            // StringBuffer buf; list.setSize(3); table.values(); return table.contains(s); buf.replace(0, 1, "x");
            // System.out.close(); return buf.substring(from). Each member is its type's (Hashtable through the import
            // on demand, StringBuffer and System through java.lang), so the map of each is applied.
            foreach (string language in new[] { "vb7", "csharp" })
            {
                string mapsCounter;
                string translated = Migrate("Lists", new Engine(), language, out mapsCounter);
                foreach (string map in new[] { "java.util.Vector.setSize", "java.util.Hashtable.values", "java.util.Hashtable.contains",
                                               "java.lang.StringBuffer.replace", "java.io.PrintStream.close", "java.lang.StringBuffer.substring" })
                    Assert.Contains(map + " 1\n", mapsCounter);
                Assert.Contains(" (%return (%call (%dot (%id \"table\") \"Contains\") (%param (%id \"s\"))))", translated);
                Assert.Contains(" (%call (%dot (%dot (%id \"System\") \"out\") \"Close\") (%param))", translated);
            }
        }

        [Fact]
        public void AListenersEventSourceIsItsSenderParameter()
        {
            // examples/src/Clicker.ast: class Clicker extends Frame implements ActionListener, with save = new Button("Save")
            // and actionPerformed(ActionEvent ev) { if (ev.getSource() == save) setTitle("saved"); }. getSource is
            // EventObject's, and becomes the handler's sender parameter; the library's constructor is asked for.
            foreach (string language in new[] { "vb7", "csharp" })
            {
                string translated = Migrate("Clicker", new Engine(), language);
                Assert.Contains(" (%temp-block (%upgrade-todo 1095 \"Constructor\" \"java.awt.Button.Button\") (%= (%id \"save\") (%new (%call (%id \"Button\") (%param \"Save\")))))", translated);
                Assert.Contains(" (%var \"event_sender\") (%id \"System.Object\")) (%variable (%byval) (%var \"ev\") (%id \"System.EventArgs\")))"
                    + " (%seq (%temp-block (%upgrade-todo 1171 \"java.util.EventObject.getSource\") (%if (%== (%id \"event_sender\") (%id \"save\"))", translated);
            }
        }

        [Fact]
        public void AnAppletsLifeCycleAndAServletsMethodsOverrideTheLibrarysAndAPropertyTakesAFreeName()
        {
            // examples/src/Board.ast: class Board extends Applet with fields caption and delay, init (reading
            // getParameter("caption") and getParameter("delay")), start, stop and destroy; examples/src/Form.ast: class
            // Form extends HttpServlet with doGet and doPost, calling response.setHeader, request.getParameter,
            // response.sendRedirect and request.getRequestURI. Each method overrides the library's as init and doGet do
            // (no map of these methods is in the repository, so none is a non-virtual map's new method);
            // the parameters' properties take names the class does not declare.
            foreach (string language in new[] { "vb7", "csharp" })
            {
                string overrides = language == "vb7" ? " (%public) (%overrides)" : " (%public) (%override)";
                string board = Migrate("Board", new Engine(), language);
                Assert.Contains(" (%method \"" + (language == "vb7" ? "stop_Renamed" : "stop") + "\" (%void) (%args) (%seq)" + overrides, board);
                Assert.Contains(" (%method \"destroy\" (%void) (%args) (%seq)" + overrides, board);
                Assert.Contains(" (%property (%public) \"caption1\" (%id \"String\")", board);
                Assert.Contains(" (%case \"delay\" (%seq-transition (%return (%id \"delay1\")))", board);
                string form = Migrate("Form", new Engine(), language);
                Assert.Contains(" (%temp-block (%upgrade-todo 1095 \"Method\" \"javax.servlet.http.HttpServletResponse.setHeader\")", form);
                Assert.Contains(" (%upgrade-todo 1095 \"Method\" \"javax.servlet.ServletRequest.getParameter\")", form);
                Assert.Contains(" (%temp-block (%upgrade-todo 1095 \"Method\" \"javax.servlet.http.HttpServletResponse.sendRedirect\")"
                    + " (%upgrade-todo 1095 \"Method\" \"javax.servlet.http.HttpServletRequest.getRequestURI\")", form);
                Assert.EndsWith(" \"getRequestURI\") (%param))))))" + overrides + " (%embedded-comments []) (%embedded-comments [])) (%embedded-comments [])))))]", form);
            }
        }

        [Fact]
        public void AClassOfAProjectPackageIsImportedByItsPackage()
        {
            // examples/src/Lib.ast: package org.acme.util; class Lib. examples/src/App.ast: package org.acme.app; import
            // org.acme.util.Lib; import org.acme.util.*; a field Lib h and calls h.help() and Lib.twice(4). Both imports
            // name the project's package, so the rules keep them.
            Engine engine = new Engine();
            engine.Eval(File.ReadAllText(Example("host.kbl")));
            Assert.Contains("(%imports (%import \"Lib = org.acme.util.Lib\") (%import \"org.acme.util\"))", MigrateProject(engine, "vb7", "Lib", "App")[1]);
            Assert.Contains("(%imports (%import \"System\") (%import \"Lib = org.acme.util.Lib\") (%import \"org.acme.util\"))", MigrateProject(engine, "csharp", "Lib", "App")[1]);
        }

        [Fact]
        public void AMigrationWithProfilingOnWritesTheProfilersResults()
        {
            string results = Path.Combine(System.Environment.CurrentDirectory, "profiling.txt");
            File.Delete(results);
            try
            {
                Engine engine = new Engine();
                engine.Eval("(set! *is-profiling?* #t)");
                Assert.StartsWith("[(%unit (%namespace) (%imports) (%class \"Counter\" (%public) (%notinheritable)", Migrate("Counter", engine));
                string text = File.ReadAllText(results);
                Assert.StartsWith("Total time: ", text);
                Assert.Contains("\n$class-decl: 1 calls, 0:0:0:", text);
            }
            finally { File.Delete(results); }
        }

        [Fact]
        public void AnEvalThatFailsKeepsItsErrorForGetFatalErrorString()
        {
            Engine engine = new Engine();
            Assert.ThrowsAny<Exception>(() => engine.Eval("(no-such-function 1)"));
            Assert.StartsWith("Undefined variable: no-such-function", engine.GetFatalErrorString());
            engine.Eval("(list 1)");
            Assert.StartsWith("Undefined variable: no-such-function", engine.GetFatalErrorString());
        }
    }
}
