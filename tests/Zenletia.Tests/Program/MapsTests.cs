using System;
using System.IO;
using Xunit;
using Zenletia.Evaluator;
using Zenletia.JLCA;

namespace Zenletia.Tests.Program
{
    /// <summary>The rules' get-map and the utils-get-map primitive, in the program as the Engine
    /// joins it to the Maps/ assemblies.</summary>
    public class MapsTests
    {
        [Fact]
        public void GetMapFindsMapsOfThreeAssembliesAndNilForAnUnknownClass()
        {
            mainclass program = new mainclass();
            program.initialize();
            MapManager.LoadVJMapsAssembly();
            MapManager.SetMain(program);
            string target = Path.Combine(Path.GetTempPath(), "maps-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(target);
            try
            {
                program.evaluate(File.ReadAllText(EngineTests.Example("host.kbl")));
                program.evaluate("(init-migration \"" + target + "\")");
                // 012: FieldPosition.getField() is the field's slot of an array; 003: a Variant's
                // getObject() is the value itself.
                Assert.Equal("(%array-access \"f\" 2)", program.evaluate("((get-map \"java.text.FieldPosition.getField\") ($call ($dot \"f\" \"getField\")))").ToString());
                Assert.Equal("\"v\"", program.evaluate("((get-map \"com.ms.com.Variant.getObject\") ($call ($dot \"v\" \"getObject\")))").ToString());
                Assert.Equal("(%array-access \"f\" 2)", program.evaluate("((utils-get-map \"java.text.FieldPosition.getField\") ($call ($dot \"f\" \"getField\")))").ToString());
                // 008: a Win32 structure's constructor becomes a new of the support class's twin.
                Assert.Equal("(%new (%call (%dot (%id \"Support\") \"GENERIC_MAPPING\") (%param)))", program.evaluate("((utils-get-map \"com_ms_win32_GENERIC_MAPPING_GENERIC_MAPPING\") ($call ($dot \"x\" \"GENERIC_MAPPING\")))").ToString());
                // A callback's constructor declares a temporary of its call's type, ($void), a primitive type:
                // one, the first of the migration.
                Assert.Equal("(%new (%call (%dot (%id \"Support\") \"MIDIINPROC\") (%param (%dot (%id \"temp\") \"callback\"))))", program.evaluate("((utils-get-map \"com_ms_win32_MIDIINPROC_MIDIINPROC\") ($call ($dot \"x\" \"MIDIINPROC\")))").ToString());
                // A map that warns: the log entry is (epair 1174 entry), made into an upgrade note.
                Assert.Equal("(%id \"System.IO.StreamWriter\")", program.evaluate("((utils-get-map \"com_ms_wfc_io_TextWriter\") ($dot \"x\" \"TextWriter\"))").ToString());
                Assert.Equal("(%upgrade-todo 1174 \"a\")", program.evaluate("(print-warning logm-binary-file-load-different-1174 \"a\")").ToString());
                // A map that applies a tag no module binds (%id), as a function that builds its node.
                Assert.Equal("(%dot (%id \"Support\") \"LOGFONT\")", program.evaluate("((utils-get-map \"com_ms_win32_LOGFONT\") ($dot \"x\" \"LOGFONT\"))").ToString());
                // A callback declaration's five parameters keep their order, each with its call's type.
                Assert.Contains(" (>>new-params (%variable (%byval) (%var \"a\") (%id \"DIRECTLib._dxj_Direct3dRMUserVisual\")) (%variable (%byval) (%var \"b\") (%id \"System.Object\")) (%variable (%byref) (%var \"c\") (%id \"System.UInt32\")) (%variable (%byval) (%var \"d\") (%id \"DIRECTLib._dxj_Direct3dRMDevice\")) (%variable (%byval) (%var \"e\") (%id \"DIRECTLib._dxj_Direct3dRMViewport\"))) (%id \"System.Void\"))", program.evaluate("((utils-get-map \"com.ms.directX.IUserVisualCallback.callbackUserVisual\") (>>old-params ($id \"a\") ($id \"b\") ($id \"c\") ($id \"d\") ($id \"e\")))").ToString());
                // getDecalOrigin on a non-base target lists both out-parameters in its call.
                Assert.Equal("(%call (%dot (%id \"t\") \"getDecalOrigin\") (%param (%out-param (%cast (%id \"System.Int32\") (%valinarray (%id \"a\") (%param 0)))) (%out-param (%cast (%id \"System.Int32\") (%valinarray (%id \"b\") (%param 0))))))", program.evaluate("((utils-get-map \"com.ms.directX.IDirect3dRMTexture.getDecalOrigin\") ($call ($dot ($id \"t\") \"getDecalOrigin\") ($id \"a\") ($id \"b\")))").ToString());
                Assert.Equal("()", program.evaluate("(get-map \"no.such.Class\")").ToString());
                Assert.Equal("\"NOMAP\"", program.evaluate("(utils-get-map \"no.such.Class\")").ToString());
            }
            finally { Directory.Delete(target, true); }
        }
    }
}
