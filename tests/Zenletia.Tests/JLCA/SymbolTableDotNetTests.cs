/*
 * Tests that query the .NET symbol table by full type and member names, checking how each answer
 * type marks "not found". The integer queries are three-state: 1 for yes, 0 for no, -1 when a name
 * cannot be resolved. The boolean queries answer false for unknown names, and GetClass answers
 * null.
 */
using Xunit;
using Zenletia.JLCA;

namespace Zenletia.Tests.JLCA
{
    /// <summary>The .NET symbol table as the rules ask it: through GetInstance, by full names.</summary>
    public class SymbolTableDotNetTests
    {
        /// <summary>
        /// Each test instance takes its table through GetInstance rather than constructing one.
        /// </summary>
        readonly SymbolTableDotNet table = SymbolTableDotNet.GetInstance();

        [Fact]
        public void AnswersFromReflectionForFrameworkTypes()
        {
            Assert.Equal("System.Windows.Forms.Button", table.GetClass("System.Windows.Forms.Button").GetCompleteName());
            // A method query is the class name, a dot and the method name, followed by each
            // parameter type after a space.
            Assert.Equal(1, table.IsVirtualMethod("System.Windows.Forms.Control.OnClick System.EventArgs"));
            Assert.Equal(1, table.IsVirtualProperty("System.Windows.Forms.Control.Text"));
            Assert.True(table.IsStruct("System.Drawing.Point"));
            Assert.True(table.ImplementThis("System.Collections.ArrayList", "System.Collections.IList"));
            Assert.False(table.IsComClass("System.Data.DataSet"));
            Assert.Equal(1, table.IsInterface("System.Collections.IEnumerable"));
            Assert.Equal("System.Xml.XmlDocument", table.GetClass("System.Xml.XmlDocument").GetCompleteName());
        }

        [Fact]
        public void UnknownNamesAnswerNotFound()
        {
            Assert.Null(table.GetClass("No.Such.Type"));
            // An unknown class gives -1 here rather than 0, so callers can tell "not virtual"
            // apart from "not found".
            Assert.Equal(-1, table.IsVirtualMethod("No.Such.Type.Method"));
            Assert.Equal(-1, table.IsVirtualProperty("No.Such.Type.Property"));
            Assert.Equal(-1, table.IsInterface("No.Such.Type"));
            Assert.False(table.IsStruct("No.Such.Type"));
            Assert.False(table.ImplementThis("No.Such.Type", "System.Collections.IList"));
            Assert.False(table.IsComClass("No.Such.Type"));
        }

        [Fact]
        public void ClassInfoAnswersPrivacyExactLookupsAndTheSuperClass()
        {
            Assert.False(table.GetClass("System.String").IsPrivate());
            // A nested type is named with '+' between the outer and inner names, as reflection
            // writes it.
            Assert.True(table.GetClass("System.IO.StreamReader+NullStreamReader").IsPrivate());
            // The second argument of GetPropertyExact decides whether case must match: with false,
            // "count" still finds Count and answers the declared name; with true it finds nothing.
            Assert.Equal("Count", table.GetClass("System.Collections.ArrayList").GetPropertyExact("Count", true).GetName());
            Assert.Equal("Count", table.GetClass("System.Collections.ArrayList").GetPropertyExact("count", false).GetName());
            Assert.Null(table.GetClass("System.Collections.ArrayList").GetPropertyExact("count", true));
            Assert.Equal("Empty", table.GetClass("System.String").GetFieldExact("Empty", true).GetName());
            Assert.Equal("Empty", table.GetClass("System.String").GetFieldExact("empty", false).GetName());
            Assert.Null(table.GetClass("System.String").GetFieldExact("empty", true));
            // The root type has no superclass, so GetSuperClass answers null rather than throwing.
            Assert.Null(table.GetClass("System.Object").GetSuperClass());
        }

        /// <summary>
        /// The answer is -1 when the class, the method or any listed parameter type is unknown, or
        /// when the name has no dot to split at.
        /// </summary>
        [Theory]
        [InlineData("System.Object.ToString", 1)]
        [InlineData("System.Object.GetType", 0)]
        [InlineData("System.String.Substring System.Int32 System.Int32", 0)]
        [InlineData("System.Windows.Forms.Control.NoSuchMethod", -1)]
        [InlineData("System.Windows.Forms.Control.OnClick No.Such.Type", -1)]
        [InlineData("NoDots", -1)]
        public void IsVirtualMethodSplitsClassMethodAndParameterTypes(string nameAndParameters, int answer)
        {
            Assert.Equal(answer, table.IsVirtualMethod(nameAndParameters));
        }

        /// <summary>
        /// The text after the last dot is the property name, and everything before it is the class.
        /// </summary>
        [Theory]
        [InlineData("System.Collections.ArrayList.Count", 1)]
        [InlineData("System.Windows.Forms.Control.Handle", 0)]
        [InlineData("System.Windows.Forms.Control.NoSuchProperty", -1)]
        public void IsVirtualPropertySplitsAtTheLastDot(string name, int answer)
        {
            Assert.Equal(answer, table.IsVirtualProperty(name));
        }

        [Fact]
        public void StructsAreValueTypesButNotEnumsAndInterfacesAreThreeState()
        {
            Assert.True(table.IsStruct("System.Int32"));
            // An enum is a value type, yet IsStruct answers false for it.
            Assert.False(table.IsStruct("System.DayOfWeek"));
            Assert.False(table.IsStruct("System.String"));
            Assert.Equal(0, table.IsInterface("System.String"));
            Assert.False(table.ImplementThis("System.String", "System.Collections.IList"));
        }
    }
}
