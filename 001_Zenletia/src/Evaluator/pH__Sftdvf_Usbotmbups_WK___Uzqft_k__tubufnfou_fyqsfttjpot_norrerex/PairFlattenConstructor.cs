/*
 * Defines the PairFlatten type constructor. Declare registers VjStatementExpression and binds a
 * new instance to the given functor. match binds a single-element expression to Expression.
 * execbody fills the instance environment with TypeSymbol and the three PairFlattenClosure
 * members.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex
{
	
	public  class PairFlattenConstructor : TypeConstructor
	{
		
		public static Flowable Declare(SymbolAtom functor , Environment env , Globals globals)
		{
			env.declareType(TranslatorSymbols.VjStatementExpression);
			return env.defineVariable(functor, new PairFlattenConstructor(env, globals));
		}
		
		public override void execbody(Environment env , Globals globals)
		{
			// Forced first so that TypeSymbol, set to nil, and GetExpType (closure id 0) are
			// defined before CalcType (id 1) and Trans (id 2).
			InitTypeMembers(env, globals).forceAllSolutions();
			env.defineVariable(TranslatorSymbols.CalcType, new PairFlattenClosure(1, env, globals));
			env.defineVariable(TranslatorSymbols.Trans, new PairFlattenClosure(2, env, globals));
		}
		
		public Flowable InitTypeMembers(Environment env , Globals globals)
		{
			((Sexp)env.defineVariable(TranslatorSymbols.TypeSymbol, Compound.nil)).forceAllSolutions();
			return env.defineVariable(TranslatorSymbols.GetExpType, new PairFlattenClosure(0, env, globals));
		}
		
		public override Flowable match(Compound exp , Environment env , Globals globals)
		{
			Frame output = PairFrame.nil;
			// Uses the same one-argument rule as PairFlattenClosure.MatchTransArgs, but binds the
			// element to Expression, which the closure bodies look up later.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				output = output.addBinding(new Binding(TranslatorSymbols.Expression, exp.car));
				return output;
			}
			return KStream.theEmptyStream;
		}
		
		public PairFlattenConstructor(Environment e, Globals g)
			:base (TranslatorSymbols.PreDecrementOperator)
		{
			env = e;
			globals = g;
			type = TranslatorSymbols.VjStatementExpression;
			e.defineVariable(TranslatorSymbols.VjStatementExpression, this);
		}
	}
}
