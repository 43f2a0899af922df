namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    /// <summary>
    /// Type constructor that defines the closures of this rule
    /// </summary>
    public class RelationConstructor2 : TypeConstructor {

        /// <summary>
        /// The constructor registers itself under VjExpression as soon as it is built, so that name
        /// resolves to this instance.
        /// </summary>
        public RelationConstructor2(Environment e, Globals g): 
                base(TranslatorSymbols.MultiplyAssignOperator) {
            this.env = e;
            this.globals = g;
            this.type = TranslatorSymbols.VjExpression;
            e.defineVariable(TranslatorSymbols.VjExpression, this);
        }

        /// <summary>
	    /// Declares the type and defines the functor
		/// </summary>
		/// <param name="functor">The functor</param>
		/// <param name="env">The environment</param>
		/// <returns>The defined functor</returns>
		public static Flowable DefineRelation(SymbolAtom functor, Environment env, Globals globals) {
			// The type is declared before the functor is defined with it.
			env.declareType(TranslatorSymbols.VjExpression);
			return env.defineVariable(functor, new RelationConstructor2(env, globals));
		}

        public override void execbody(Environment env, Globals globals) {
            // InitializeRules has to run first, because it sets TypeSymbol to nil and defines
            // GetExpType, both of which the closures below look up when called.
            InitializeRules(env, globals).forceAllSolutions();
            // 1 and 2 select the CalcType and Trans branches of RuleClosure2.apply.
            env.defineVariable(TranslatorSymbols.CalcType, new RuleClosure2(1, env, globals));
            env.defineVariable(TranslatorSymbols.Trans, new RuleClosure2(2, env, globals));
        }
        /// <summary>
        /// Sets the initial state of the rule
        /// </summary>
		/// <param name="env">The environment</param>
        /// <returns>The defined closure</returns>
        public Flowable InitializeRules(Environment env, Globals globals) {
            env.defineVariable(TranslatorSymbols.TypeSymbol, Compound.nil).forceAllSolutions();
            return env.defineVariable(TranslatorSymbols.GetExpType, new RuleClosure2(0, env, globals));
        }
        /// <summary>
        /// Matches the two operands of the expression
		/// </summary>
		/// <param name="exp">Current expression arguments</param>
		/// <param name="env">The environment</param>
        /// <returns>Partial solution stream with binding plus solution stream (the rest)</returns>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // Only two-operand expressions match, bound as LeftSide and RightSide. Any other count
            // yields the empty stream.
            if (exp.Length() == 2) {
                cframe = 
				cframe.addBinding(new Binding(TranslatorSymbols.LeftSide, exp.car));
                exp = exp.cdr;
                cframe = 
				cframe.addBinding(new Binding(TranslatorSymbols.RightSide, exp.car));
                exp = exp.cdr;
                return cframe;
            }

            return KStream.theEmptyStream;
        }
    }
}
