/*
 * Implements four argument-binding closures, picked by closureid and run from apply. Ids 0, 1 and
 * 2 accept exactly one argument and bind it in a fresh frame under Value or Params. They then
 * return Compound.nil, or copy the bound value into ContextClassification or ParametersList
 * through setVariable. Id 3 takes no arguments and returns the value of CurrentClassRef.
 * ConditionalReducer reads ContextClassification, ParametersList and CurrentClassRef, so the
 * shared environment is how these closures pass data on. When the arguments do not fit, apply
 * falls back on the exp it was given.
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
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	
	public class ArgumentBindingClosure: ClosureAtom
	{
		/// <summary>
		/// Set only by the constructor, and it selects the case in apply. An id outside 0 to 3
		/// leaves aux null, so apply returns null without reaching the fallback.
		/// </summary>
		private int closureid = 0;
		
		public  ArgumentBindingClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public Flowable  ReturnProcedureValue(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CurrentClassRef);
		}
		
		public Flowable  BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Succeeds only for a list of exactly one element. (x) binds Value to x, while () or
			// (x y) yields KStream.theEmptyStream, which apply treats as a failed match.
			if ((((System.Object) exp != (System.Object) Compound.nil) && ((System.Object) exp.cdr == (System.Object) Compound.nil)))
			{
				frame = frame.addBinding(new Binding(SymbolNames.Value, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		public Flowable  StoreArgumentValue(Environment env, Globals globals)
		{
			// Runs on the environment that apply builds by adjoining BindFirstArgument's frame, so
			// the Value lookup finds the argument just bound.
			return env.setVariable(SymbolNames.ContextClassification, env.lookupVariable(SymbolNames.Value));
		}
		
		public Flowable  BindSecondArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((((System.Object) exp != (System.Object) Compound.nil) && ((System.Object) exp.cdr == (System.Object) Compound.nil)))
			{
				frame = frame.addBinding(new Binding(SymbolNames.Params, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		public Flowable  StoreSecondValue(Environment env, Globals globals)
		{
			return env.setVariable(SymbolNames.ParametersList, env.lookupVariable(SymbolNames.Params));
		}
		
		public Flowable  BindValueArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((((System.Object) exp != (System.Object) Compound.nil) && ((System.Object) exp.cdr == (System.Object) Compound.nil)))
			{
				// Same one-element check; ReturnEmptyCompound never reads the bound Value, so id 0
				// only checks arity and yields Compound.nil.
				frame = frame.addBinding(new Binding(SymbolNames.Value, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		public Flowable  ReturnEmptyCompound(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable aux = null;
			switch (closureid)
			{
				
				case 3: 
					if ((System.Object) args == (System.Object) Compound.nil)
					{
						aux = PairFrame.nil;
						result = ReturnProcedureValue(env.adjoin(((Frame) aux.getHead())), globals);
					}
					else
						aux = KStream.theEmptyStream;
					break;
				
				case 2: 
					// A binder returns either a frame or the shared KStream.theEmptyStream object,
					// and an identity test against that object is how a mismatch is detected. On
					// success the frame is taken with getHead before being adjoined.
					aux = BindFirstArgument(args, env, globals);
					if ((System.Object) aux != (System.Object) KStream.theEmptyStream)
						result = StoreArgumentValue(env.adjoin(((Frame) aux.getHead())), globals);
					break;
				
				case 1: 
					aux = BindSecondArgument(args, env, globals);
					if ((System.Object) aux != (System.Object) KStream.theEmptyStream)
						result = StoreSecondValue(env.adjoin(((Frame) aux.getHead())), globals);
					break;
				
				case 0: 
					aux = BindValueArgument(args, env, globals);
					if ((System.Object) aux != (System.Object) KStream.theEmptyStream)
						result = ReturnEmptyCompound(env.adjoin(((Frame) aux.getHead())), globals);
					break;
				
			}
			// Reached only when a case rejected args. The very CallXOperator object gives the
			// empty stream, and any other SymbolAtom is returned unchanged. Anything else throws
			// UnknownErrorException with exp's text, or "Out of the language" when exp is null.
			if ((System.Object) aux == (System.Object) KStream.theEmptyStream)
			{
				if ((System.Object) exp == (System.Object) SymbolNames.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(((System.Object) exp) == null?"Out of the language":exp.ToString());
			}
			return result;
		}
	}
}
