namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Hmpcbm_Wbst_norrerex
{
	using MappingTable = Zenletia.Evaluator.GlobalVars.MappingTable;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using global::Zenletia.Kablok.Runtime.evaluator.environments;
    using global::Zenletia.Kablok.Runtime.evaluator.streams;
    using streams = global::Zenletia.Kablok.Runtime.evaluator.streams;

    public partial class ArgumentListBuilder : Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Module loader, as the other loaders: each step is forced before the next and 1 is
        /// returned. DefineGlobalVars defines the module's globals first. BuildArgumentList2 heads the type-name list (it ends in BuildArgumentList,
        /// BuildArgumentList3, BuildSexpList and BuildList); DefineAndSolve then defines *string-type*.
        /// </summary>
        public override int initialize(Environment env, Globals globals)
        {
            DefineGlobalVars(env, globals);
            BuildArgumentList2(env, globals).forceAllSolutions();
            DefineAndSolve(env, globals).forceAllSolutions();
            // The statement-control object that the statement rules send their requests to
            // (add-pre-stats, add-log-instruction, apply-changes), made by its constructor
            // StatementsControlRedirect.
            env.defineVariable(SymbolConstants.StatementsControl, env.lookupVariable(SymbolConstants.StatementsControlRedirect).apply(Compound.nil, null, globals)).forceAllSolutions();
            return 1;
        }

        /// <summary>
        /// Evaluates eagerly: each step calls forceAllSolutions, so its effects on env happen
        /// before the next step reads from it. Defines *string-type*, the java.lang.String type
        /// that get-exp-type of a string literal reads (JLCA/Closures5 QueryClosure), and gives it
        /// back once classification has run.
        /// </summary>
        public streams.Flowable DefineAndSolve(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolConstants.StringType, (env.lookupVariable(SymbolConstants.IdMarker)).apply((((Sexp)MappingTable.JavaStringTypeName)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null ,globals))).forceAllSolutions ();
            // Must follow the definition of *string-type*, because it looks it up in env and passes
            // it as the executing context for classifying TypeName.
            MUtils.theexecuting (new Compound ((Sexp)SymbolConstants.SetContextClassification, (Compound)Compound.nil), env.lookupVariable (SymbolConstants.StringType)).apply ((env.lookupVariable (SymbolConstants.TypeName)).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions ();
            return env.lookupVariable(SymbolConstants.StringType);
        }

    }
}
