/*
 * Registers a type constructor together with the two closures behind it.
 * DefineElementConstructorVariable declares the VjCommentStatement type and binds the given
 * functor to a new instance. That instance's constructor also binds VjCommentStatement to itself,
 * so one object is reachable under both symbols. execbody installs ConstantExpressionClosure id 0
 * as PreProcess and id 1 as Trans. match binds the single argument to Expression, which the id 1
 * closure reads.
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
	public class ConstantExpressionConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineElementConstructorVariable(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// declareType runs before the instance is built, so the type symbol is already
			// declared when the constructor binds that same symbol to the instance.
			env.declareType(TransformSymbols.VjCommentStatement);
			return env.defineVariable(functor, new ConstantExpressionConstructor(env, globals));
		}

        /// <summary>
        /// The ids must stay paired this way: id 0 answers nil only for empty arguments, and id 1
        /// needs exactly one argument.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(TransformSymbols.PreProcess, new ConstantExpressionClosure(0, env, globals));
            env.defineVariable(TransformSymbols.Trans, new ConstantExpressionClosure(1, env, globals));
        }

        /// <summary>
        /// Example: (42) gives a frame binding Expression to 42, while nil or (42 7) give
        /// theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.Expression, exp.car));
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
		
		/// <summary>
		/// Passes DollarConstantExpression to the base, stores e and g, sets the type, then defines
		/// VjCommentStatement in e as this instance.
		/// </summary>
		public ConstantExpressionConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(TransformSymbols.DollarConstantExpression)
		{
			this.env = e;
			this.globals = g;
			this.type = TransformSymbols.VjCommentStatement;
			e.defineVariable(TransformSymbols.VjCommentStatement, this);
		}
	}
}
