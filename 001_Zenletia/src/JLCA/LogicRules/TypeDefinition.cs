/*
 * Defines a type constructor for VjReference objects, whose body fills the instance environment
 * with state and accessors. match accepts exactly two arguments and binds them to LeftSide and
 * Name. execbody then binds the state slots, the lazy getters built from RuleClosure5, the setters
 * and the helper atoms. Next it tests whether the head of LeftSide has type VjReference and
 * flatmaps the answer into ifmethod, where label 1552 makes LeftSide set its context
 * classification. The ListOperatorAtom and RuleClosure2 bindings, including CalcHandle and
 * CalcType, come last, because the getters look them up only when called.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.LogicRules
{
    public class TypeDefinition : TypeConstructor
    {
        /// <summary>
        /// Declares VjReference as a type in env before the constructor binds that symbol to the
        /// new instance. It then binds functor to the same instance and returns the result of
        /// defineVariable.
        /// </summary>
        public static Flowable DefineType(SymbolAtom functor, Environment env, Globals globals)
        {
            env.declareType(SymbolCatalog.VjReference);
            return env.defineVariable(functor, new TypeDefinition(env, globals));
        }
        public override void execbody( Environment env, Globals globals)
        {            
            DefineCoreBindings(env, globals).forceAllSolutions();
            env.defineVariable(SymbolCatalog.DotNameCorrection, new ConnectiveAtom(3, env, globals));            
            // The answer from IsTypeMatched chooses between label 1552, which sets the context
            // classification on LeftSide, and label 1551, which yields TRUE. forceAllSolutions
            // makes the step run immediately.
            IsTypeMatched(env, globals).flatmap(
            new ifinternalfunction(1552, 1551, this, env, globals)).forceAllSolutions(); 
            env.defineVariable(SymbolCatalog.AppendNames, new ListOperatorAtom(0, env, globals));
            env.defineVariable(SymbolCatalog.Clone, new ListOperatorAtom(1, env, globals));
            env.defineVariable(SymbolCatalog.SetContextClassification, new ListOperatorAtom(2, env, globals));
            // CalcHandle and CalcType are bound after the getters that use them. This works
            // because FilterPairs and ScanPairs resolve them only when a getter is called.
            env.defineVariable(SymbolCatalog.CalcHandle, new ListOperatorAtom(3, env, globals));
            env.defineVariable(SymbolCatalog.CalcType, new RuleClosure2(0, env, globals));
            env.defineVariable(SymbolCatalog.Trans, new RuleClosure2(1, env, globals));
        }

        public Flowable IsTypeMatched(Environment env, Globals globals) {
            // Only the head of the value of LeftSide is tested.
            var expr = env.lookupVariable(SymbolCatalog.LeftSide).getHead();
            Flowable result = null;
            // MatchIsType returns the frame it was given when expr has type VjReference and the
            // empty stream otherwise, so a match yields TRUE.
            if ((result = MatchIsType(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) result.getHead());
                return Globals.TRUE;
            }
            // PassThroughFrame returns its frame unchanged, so an expr that is not a VjReference
            // gives FALSE by either path.
            if ((result = PassThroughFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) result.getHead());
                return Globals.FALSE;
            }
            return Globals.FALSE;
        }
        public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        public Flowable MatchIsType(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(SymbolCatalog.VjReference, expr, env, globals))
                return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable DefineCoreBindings(Environment env, Globals globals) {
            DefineAccessors(env, globals).forceAllSolutions();            
            // VisualComponentPredicate starts at InteropConstants.MinusOne, not nil.
            env.defineVariable(SymbolCatalog.VisualComponentPredicate, InteropConstants.MinusOne).forceAllSolutions();
            return env.defineVariable(SymbolCatalog.IsVisualComponent, new ConnectiveAtom(2, env, globals));
        }
        public Flowable DefineAccessors(Environment env, Globals globals) {
            // Handle and CompleteName start at nil. These stored values are what the RuleClosure5
            // getters bound below pass to NullPredicate before deciding whether to compute.
            DefineListState(env, globals).forceAllSolutions();
            env.defineVariable(SymbolCatalog.Handle, Compound.nil).forceAllSolutions();
            env.defineVariable(SymbolCatalog.CompleteName, Compound.nil).forceAllSolutions();
            env.defineVariable(SymbolCatalog.Parent, Compound.nil).forceAllSolutions();
            env.defineVariable(SymbolCatalog.Path, Compound.nil).forceAllSolutions();
            env.defineVariable(SymbolCatalog.FromUserPredicate, Compound.nil).forceAllSolutions();
            // ContextClassification takes the current ExpressionName value and ParametersList
            // takes the result of calling Segment with no arguments. Both are evaluated once, at
            // this point.
            env.defineVariable(SymbolCatalog.ContextClassification, env.lookupVariable(SymbolCatalog.ExpressionName)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.ParametersList, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
            // Ids 1 and 3 go through StartFilterPass and StartMapPass, so the handle and
            // complete-name getters compute on demand and then reuse the stored value.
            env.defineVariable(SymbolCatalog.GetHandle, new RuleClosure5(1, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.GetCompleteName, new RuleClosure5(3, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.GetParent, new BindingFormAtom(0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.GetPath, new BindingFormAtom(2, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.IsFromUser, new BindingFormAtom(4, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.SetContextClassification, new ConnectiveAtom(0, env, globals)).forceAllSolutions();
            return env.defineVariable(SymbolCatalog.SetParametersList, new ConnectiveAtom(1, env, globals));
        }
        public Flowable DefineListState(Environment env, Globals globals) {
            env.defineVariable(SymbolCatalog.Type, Compound.nil).forceAllSolutions();
            // Id 0 runs ScanPairs, which fills Type from CalcType on demand.
            return env.defineVariable(SymbolCatalog.GetExpType, new RuleClosure5(0, env, globals));
        }

        public override Flowable match( Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
			// Exactly two arguments are accepted: the first binds LeftSide and the second binds
			// Name. Any other count returns the empty stream, so the caller gets no frame.
			if (exp.Length() == 2)
			{
                frame = frame.addBinding(new Binding(SymbolCatalog.LeftSide, exp.car)); exp = exp.cdr;
                frame = frame.addBinding(new Binding(SymbolCatalog.Name, exp.car)); exp = exp.cdr;
                return frame;
			}

			return KStream.theEmptyStream;
        }

		public override Flowable ifmethod(int label, Environment env, Globals globals) {//create the response
			Flowable result = null;

			switch (label)
			{
				case 1551: {
                    result = Globals.TRUE;
				}
				break;
				case 1552: {
                    // Looks up SetContextClassification on the LeftSide value through
                    // MUtils.theexecuting and applies it to a one-element list holding
                    // AmbiguousName.
                    result = (MUtils.theexecuting(new Compound(SymbolCatalog.SetContextClassification, Compound.nil), env.lookupVariable(SymbolCatalog.LeftSide)).apply(env.lookupVariable(SymbolCatalog.AmbiguousName).cross(Compound.consFunc, Compound.nil), null, globals));
				}
				break;
			}

			return result;
		}

        /// <summary>
        /// The base constructor receives DollarDot. As a side effect, the constructor binds
        /// VjReference in e to this instance.
        /// </summary>
        public TypeDefinition(Environment e, Globals g) : base(SymbolCatalog.DollarDot) { env = e; globals = g; type = SymbolCatalog.VjReference; e.defineVariable(SymbolCatalog.VjReference, this); }
    }
}
