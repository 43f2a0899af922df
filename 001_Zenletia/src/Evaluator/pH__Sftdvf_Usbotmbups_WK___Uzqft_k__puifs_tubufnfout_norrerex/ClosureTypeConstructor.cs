/*
 * Builds a type constructor that registers itself under VjStatementSymbol and, when its body runs,
 * defines TransSymbol as an AppendClosure with id 0. Matching an expression always succeeds with
 * one frame. That frame binds ExpressionOptSymbol, the symbol AppendClosure looks up, to a segment
 * holding the whole expression.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex
{
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	public  class ClosureTypeConstructor:TypeConstructor   {
		public static Flowable DefineClosure(SymbolAtom functor, Environment env, Globals globals)
		{
			// The type is declared before the constructor is created, and the constructor itself
			// also defines VjStatementSymbol in the same environment.
			env.declareType(StatementSymbols.VjStatementSymbol);
			return env.defineVariable(functor, new ClosureTypeConstructor(env, globals));
		}
		public override void  execbody(Environment env, Globals globals)
		{
			env.defineVariable(StatementSymbols.TransSymbol, new AppendClosure(0,env, globals));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment runs from exp to nil, so it covers every element of the matched
			// expression.
			return ( cframe = cframe.addBinding(new Binding(StatementSymbols.ExpressionOptSymbol, new SegmentAtom(exp, Compound.nil))));
		}
		public ClosureTypeConstructor(Environment e, Globals g) : base(StatementSymbols.ThrowDeclSymbol)
		{
			env = e;
			globals = g;
			type = StatementSymbols.VjStatementSymbol;
			e.defineVariable(StatementSymbols.VjStatementSymbol, this);
		}
	}
}
