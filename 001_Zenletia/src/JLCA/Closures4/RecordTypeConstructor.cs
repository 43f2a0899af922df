/*
 * Binds a type constructor under a given functor and fills the scope each instance gets.
 * DefineTypeConstructor declares VjExpression and binds the functor to a new instance, whose
 * constructor also binds VjExpression to itself. execbody adds nil slots, getters built from
 * SequenceClosure and SymbolLocationClosure ids, setters from LocalClosure ids, and then CalcType,
 * CalcHandle and Trans, which the getters look up by name only when called. match accepts exactly
 * one argument.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures4
{
	public class RecordTypeConstructor:TypeConstructor
	{
		public static Flowable DefineTypeConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(SymbolNames.VjExpression);
			return env.defineVariable(functor, new RecordTypeConstructor(env, globals));
		}
		
		public override void  execbody(Environment env, Globals globals)
		{
			// The nil slots are forced in before CalcType and CalcHandle are bound; the getters
			// reach both by name at call time, so everything here must be bound before a getter is
			// first applied.
			this.DefineCoreBindings(env, globals).forceAllSolutions();
			env.defineVariable(SymbolNames.CalcType, new LocalClosure(2, env, globals));
			env.defineVariable(SymbolNames.CalcHandle, new LocalClosure(3, env, globals));
			env.defineVariable(SymbolNames.Trans, new StreamClosure(0, env, globals));
		}
		
		public Flowable DefineCoreBindings(Environment env, Globals globals)
		{
			this.DefineAccumulatorBinding(env, globals).forceAllSolutions();
			env.defineVariable(SymbolNames.Handle, Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolNames.CompleteName, Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolNames.Parent, Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolNames.Path, Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolNames.FromUser, Compound.nil).forceAllSolutions();
			// ContextClassification copies the current value of ExpressionName, and ParametersList
			// stores the result of calling Segment with no arguments, so both names must already
			// resolve in env.
			env.defineVariable(SymbolNames.ContextClassification, env.lookupVariable(SymbolNames.ExpressionName)).forceAllSolutions();
			env.defineVariable(SymbolNames.ParametersList, env.lookupVariable(SymbolNames.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.GetHandle, new SequenceClosure(1, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.GetCompleteName, new SequenceClosure(3, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.GetParent, new SymbolLocationClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.GetPath, new SymbolLocationClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.IsFromUser, new SymbolLocationClosure(4, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.SetContextClassification, new LocalClosure(0, env, globals)).forceAllSolutions();
			// This last definition is returned unforced; execbody forces it through the returned
			// Flowable.
			return env.defineVariable(SymbolNames.SetParametersList, new LocalClosure(1, env, globals));
		}
		
		public Flowable DefineAccumulatorBinding(Environment env, Globals globals)
		{
			env.defineVariable(SymbolNames.Type, Compound.nil).forceAllSolutions();
			return env.defineVariable(SymbolNames.GetExpType, new SequenceClosure(0, env, globals));
		}
		
		// Constructor matching
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			// Succeeds only on a one-element list, binding Expression to that element: (x) gives a
			// frame with Expression bound to x, while () or (x y) give the empty stream, meaning
			// no match.
			Frame frame = PairFrame.nil;
			if ((System.Object) exp != (System.Object) Compound.nil)
				if (exp.cdr == Compound.nil)
					{
						frame = frame.addBinding(new Binding(SymbolNames.Expression, exp.car));
						return frame;
					}
			
			return KStream.theEmptyStream;
		}
		
		public RecordTypeConstructor(Environment e, Globals g):base(SymbolNames.DollarParenthesis)
		{
			env = e;
			globals = g;
			type = SymbolNames.VjExpression;
			e.defineVariable(SymbolNames.VjExpression, this);
		}
	}
}
