/*
 * Builds an evaluator argument list from a fixed series of MappingTable type names. For each name,
 * it holds the result of calling the environment's ListAll binding on that name, and
 * BuildArgumentList's result forms the tail. ListAllOf does the lookup and call for one name, and
 * BuildArgumentList2 chains those results through Compound.consFunc in the order written. The same
 * Environment and Globals pass unchanged into every call, so the ListAll binding visible in env at
 * call time decides what each element holds.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Hmpcbm_Wbst_norrerex
{
	using MappingTable = Zenletia.Evaluator.GlobalVars.MappingTable;
    public partial class ArgumentListBuilder : Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Looks up ListAll afresh in env on every call instead of caching it, so a rebinding in
        /// env takes effect on the next use. The argument sequence is the type name followed by
        /// Globals.TRUE, linked through Compound.consFunc onto Compound.nil. That sequence is
        /// passed to apply together with a null second argument and the caller's globals. The type
        /// name is only forwarded and is never inspected here, so any Sexp the ListAll binding
        /// accepts works.
        /// </summary>
        private static Flowable ListAllOf(Environment env, Sexp typeName, Globals globals) =>
            env.lookupVariable(SymbolConstants.ListAll).apply(typeName.cross((InternalFunction) Compound.consFunc, ((Sexp) Globals.TRUE).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);

        /// <summary>
        /// Each ListAllOf call is evaluated as the receiver before the argument that holds the rest
        /// of the chain, so C#'s left-to-right evaluation runs the lookups in the listed order,
        /// from D3dRMVector4dTypeName through ConsoleTypeName. BuildArgumentList runs last, and the
        /// cross calls then link the results from the innermost outward. Adding a name means
        /// inserting one more nested line at the desired position and one more closing parenthesis
        /// at the end. The position of each entry sets both the order of its side effects and its
        /// place in the resulting list.
        /// </summary>
        public Flowable BuildArgumentList2(Environment env, Globals globals) =>
            ListAllOf(env, (Sexp) MappingTable.D3dRMVector4dTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.D3dRMVertexTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.D3dStatsTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.D3dTLVertexTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.D3dTriangleTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.D3dVectorTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.D3dVertexTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.D3dViewportDescTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.DDBltFxTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.DDCapsTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.DDCapsFxTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.DDColorKeyTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.DDPixelFormatTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.DDSurfaceDescTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.DPCapsTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.DPSessionDescTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.DS3dBufferTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.DS3dListenerTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.DSBCapsTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.DSBufferDescTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.DSCapsTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.DSCursorsTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.DSResourceDescTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.JoyCapsTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.JoyInfoTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.DirectRect, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.RegistryName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.RegistryKeyTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.CoAuthIdentityName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.CoauthInfoName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.CoServerInfoName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.RemotableHandleName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.ULargeIntegerName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.ADCExecuteOptionEnumTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.ADCFetchOptionEnumTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.ADCReadyStateEnumTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.BooleanTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.ByteTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.CharTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.BitArrayTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.ComparerTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.BindableAttributeTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.BrowsableAttributeTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.CancelEventHandlerTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.DefaultValueAttributeTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.DesignerSerializationVisibilityAttributeTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.EditorAttributeTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.EventHandlerListTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.LocalizableAttributeTypeName, globals).cross((InternalFunction) Compound.consFunc,
            ListAllOf(env, (Sexp) MappingTable.ConsoleTypeName, globals).cross((InternalFunction) Compound.consFunc,
            BuildArgumentList(env, globals)))))))))))))))))))))))))))))))))))))))))))))))))));
    }
}
