/*
 * Builds a result for one argument by calling PercentCommentOpen or PercentCall on
 * property-related variables, chosen by two runtime tests. apply accepts only a one-element list
 * and runs ApplyRewriteSteps in the closure's environment, extended by an empty frame.
 * ApplyRewriteSteps defines PropertyRef, then PropertyTemp through BuildCompositeBindings, and
 * tests PropertyTemp with IsString. Its results go to an ifinternalfunction whose labels are cases
 * of ifmethod. Label 2487 runs a second test, IsEqual on PropertyType, that leads to label 2486 or
 * 2485, so the final calls sit under labels 2488, 2486 and 2485.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
	public class PropertyCommentClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Only id 0 has a case in apply. Any other id leaves test_exp null and apply returns null.
		/// </summary>
		private int closureid = 0;
		
		public PropertyCommentClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Unlike the two-id closures, there is no empty-list case, so nil args also reach the
            // failure tail. There, CallXOperator gives theEmptyStream, another symbol is echoed,
            // and anything else throws UnknownErrorException.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable test_exp = null;
            
            switch (closureid)
            {
                case 0: 
                    // Example: args (p) matches and leads to ApplyRewriteSteps. Args nil or (p q)
                    // leave theEmptyStream and result null.
                    test_exp = MatchRuleArgument(args, env, globals);
                    if (test_exp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = ApplyRewriteSteps(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) test_exp.getHead()), globals);
                    break;
            }
            //RESTARTING
            if (test_exp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == TransformSymbols.CallXOperator)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                //FAILING
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = exp;
                else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null?"Out of the language":exp.ToString()));
            //RESULT
            return result;
        }
		
		/// <summary>
		/// Exactly one element yields the binding-free PairFrame.nil, and anything else yields
		/// theEmptyStream. The element is not bound, so every variable read below must already
		/// resolve through env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

        //IF
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Dispatches on the labels carried by the ifinternalfunction objects built in this
            // class, which also receive this closure and env. The labels used here are exactly
            // 2485 to 2488; any other label returns null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                
                // Second test: IsEqual applied to (PropertyType GetPropertyAtom). Its results go
                // to an ifinternalfunction carrying labels 2486 and 2485, both handled in this
                // switch.
                case 2487: 
                    result = env.lookupVariable(TransformSymbols.IsEqual).apply(env.lookupVariable(TransformSymbols.PropertyType).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MigrationAtoms.GetPropertyAtom).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2486, 2485, this, env, globals));
                    break;
                
                // Applies PercentCommentOpen to the six-element list (PropertyType BeanId
                // PropertyTemp Param Value TypeClass). Param, Value, TypeClass, PropertyType and
                // BeanId are not defined in this class and must already be bound in env.
                case 2488: 
                    result = env.lookupVariable(TransformSymbols.PercentCommentOpen).apply(env.lookupVariable(TransformSymbols.PropertyType).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TransformSymbols.BeanId).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TransformSymbols.PropertyTemp).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TransformSymbols.Param).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TransformSymbols.Value).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TransformSymbols.TypeClass).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
                    break;
                
                // Same six-element PercentCommentOpen call as label 2488, except that the third
                // element is Property rather than the PropertyTemp computed in ApplyRewriteSteps.
                case 2485: 
                    result = env.lookupVariable(TransformSymbols.PercentCommentOpen).apply(env.lookupVariable(TransformSymbols.PropertyType).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TransformSymbols.BeanId).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TransformSymbols.Property).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TransformSymbols.Param).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TransformSymbols.Value).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TransformSymbols.TypeClass).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
                    break;
                
                // Applies PercentId to (WriteHtmlAtom) and PercentParam to (PropertyTemp), then
                // applies PercentCall to the two-element list of those results. Example: with
                // PropertyTemp bound to t, PercentParam receives (t).
                case 2486: 
                    result = env.lookupVariable(TransformSymbols.PercentCall).apply(env.lookupVariable(TransformSymbols.PercentId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MigrationAtoms.WriteHtmlAtom).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TransformSymbols.PercentParam).apply(env.lookupVariable(TransformSymbols.PropertyTemp).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    break;
            }

            return result;;
        }

        /// <summary>
        /// Defines PropertyRef as DollarCall applied to a one-element list. That element is
        /// DollarDot applied to (DollarId(BeanId) Property). Order matters: BuildCompositeBindings
        /// looks up PropertyRef, and the IsString test looks up PropertyTemp. Each defineVariable
        /// must therefore run before the lookups that read it, and forceAllSolutions is called on
        /// each definition before the next step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRewriteSteps(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(TransformSymbols.PropertyRef, env.lookupVariable(TransformSymbols.DollarCall).apply(env.lookupVariable(TransformSymbols.DollarDot).apply(env.lookupVariable(TransformSymbols.DollarId).apply(env.lookupVariable(TransformSymbols.BeanId).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TransformSymbols.Property).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(TransformSymbols.PropertyTemp, BuildCompositeBindings(env, globals))).forceAllSolutions();
            // IsString receives (PropertyTemp), and its results are flatmapped through an
            // ifinternalfunction carrying labels 2488 and 2487. In ifmethod these are the
            // PercentCommentOpen call and the IsEqual test.
            return env.lookupVariable(TransformSymbols.IsString).apply(env.lookupVariable(TransformSymbols.PropertyTemp).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2488, 2487, this, env, globals));
        }

        /// <summary>
        /// Defines CompletePropertyName as Arrow applied to (PropertyRef). Then defines Output as
        /// GetRightSide applied to the result of PlToString on (CompletePropertyName). Both stay
        /// defined in env after this returns, and the value becomes PropertyTemp in
        /// ApplyRewriteSteps.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCompositeBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(TransformSymbols.CompletePropertyName, env.lookupVariable(TransformSymbols.Arrow).apply(env.lookupVariable(TransformSymbols.PropertyRef).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(TransformSymbols.Output, env.lookupVariable(TransformSymbols.GetRightSide).apply(env.lookupVariable(TransformSymbols.PlToString).apply(env.lookupVariable(TransformSymbols.CompletePropertyName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // Returns the value looked up under Output, not the result of its defineVariable call.
            return env.lookupVariable(TransformSymbols.Output);
        }
	}
}
