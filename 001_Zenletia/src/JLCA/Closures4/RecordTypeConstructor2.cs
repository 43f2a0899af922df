/*
 * Defines a TypeConstructor that registers itself under VjExpression when built and whose body
 * sets up type-related closures. DefineTypeConstructor declares VjExpression as a type and binds a
 * new instance under the given functor. execbody defines Type as Compound.nil, then GetExpType,
 * CalcType and Trans as BindingClosure ids 0, 1 and 2. match accepts only two-element compounds,
 * binding Type and Number.
 */
using System;
namespace Zenletia.JLCA.Closures4
{
	
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	using Ifable = Zenletia.Kablok.Runtime.utils.Ifable;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
	using BinaryInternalFunction = Zenletia.Kablok.Runtime.utils.BinaryInternalFunction;
	using TypeConstructor = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor;
	
	public class RecordTypeConstructor2: TypeConstructor
	{
		
		/// <summary>
		/// env, globals and type are not declared in this class, so they come from TypeConstructor.
		/// The instance binds itself under VjExpression in e while being built, so
		/// DefineTypeConstructor leaves both VjExpression and the functor bound to it.
		/// </summary>
		public  RecordTypeConstructor2(Environment e, Globals g):base(SymbolNames.DollarTypedNumber)
		{
			env = e;
			globals = g;
			type = SymbolNames.VjExpression;
			e.defineVariable(SymbolNames.VjExpression, this);
		}
		
		public static Flowable  DefineTypeConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(SymbolNames.VjExpression);
			return env.defineVariable(functor, new RecordTypeConstructor2(env, globals));
		}
		
		public override void  execbody(Environment env, Globals globals)
		{
			
			// Type is defined as Compound.nil here. GetExpType later reads it, and
			// BindingClosure's ifmethod label 2014 overwrites it through setVariable.
			DefineTypeSymbols(env, globals).forceAllSolutions();
			env.defineVariable(SymbolNames.CalcType, new BindingClosure(1, env, globals));
			env.defineVariable(SymbolNames.Trans, new BindingClosure(2, env, globals));
		}
		
		public Flowable  DefineTypeSymbols(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolNames.Type, Compound.nil)).forceAllSolutions();
			return env.defineVariable(SymbolNames.GetExpType, new BindingClosure(0, env, globals));
		}
		
		
		public override Flowable  match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Example: (t 5) yields a frame binding Type to t and Number to 5; a compound of any
			// other length yields KStream.theEmptyStream.
			if ((exp.Length() == 2))
			{
				frame = frame.addBinding(new Binding(SymbolNames.Type, (Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolNames.Number, (Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
}
