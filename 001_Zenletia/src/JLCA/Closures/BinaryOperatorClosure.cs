/*
 * Implements two callable values, told apart by an integer id, that each accept exactly two
 * arguments and forward them to a function looked up by name. apply picks the match and call pair
 * by closureid. A successful match gives a frame of bindings, which is adjoined to the closure's
 * env. The call method then reads those bindings back along with PThis. When the match fails,
 * apply falls back on exp: theEmptyStream for CallXOperator, exp itself for a symbol, and an
 * UnknownErrorException otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures
{
	using System;

	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;

	public class BinaryOperatorClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts only a two-element list: for (a b), PProject is bound to a and ModuleFileName to
		/// b. Any other length returns theEmptyStream, which apply treats as no match.
		/// </summary>
		public Flowable MatchLeftRightPair(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if (exp.Length() == 2)
			{
				f = f.addBinding(new Binding(SymbolNames.PProject, exp.car));
				exp = exp.cdr;
				f = f.addBinding(new Binding(SymbolNames.ModuleFileName, exp.car));
				exp = exp.cdr;
				return f;
			}
			return KStream.theEmptyStream;
		}
		public Flowable CallWithLeftRightCons(Environment env, Globals globals)
		{
			// Applies the function bound to CrsObjectFactoryCreateTargetProgram to nested cross
			// calls with Compound.consFunc ending in Compound.nil, in the order PThis, PProject,
			// ModuleFileName. PThis is not bound by this class, so env must already reach a
			// binding for it.
			return env.lookupVariable(SymbolNames.CrsObjectFactoryCreateTargetProgram).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PProject).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ModuleFileName).cross(Compound.consFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Same two-element rule, binding PModule and Name; CallWithFirstSecondCons then forwards
		/// them to CrsObjectFactoryCreateFunction.
		/// </summary>
		public Flowable MatchFirstSecondPair(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if (exp.Length() == 2)
			{
				f = f.addBinding(new Binding(SymbolNames.PModule, exp.car));
				exp = exp.cdr;
				f = f.addBinding(new Binding(SymbolNames.Name, exp.car));
				exp = exp.cdr;
				return f;
			}
			return KStream.theEmptyStream;
		}
		public Flowable CallWithFirstSecondCons(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CrsObjectFactoryCreateFunction).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PModule).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Name).cross(Compound.consFunc, Compound.nil))), null, globals);
		}

		/// <summary>
		/// Selects the behaviour in apply: 0 runs the FirstSecond pair and 1 runs the LeftRight
		/// pair.
		/// </summary>
		private int closureid = 0;
		public BinaryOperatorClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable exps = null;
			switch (closureid)
			{
				case 1:
					exps = MatchLeftRightPair(args, env, globals);
					if (exps != KStream.theEmptyStream)
					{
						res = CallWithLeftRightCons(env.adjoin((Frame)exps.getHead()), globals);
					}
					break;
				case 0:
					exps = MatchFirstSecondPair(args, env, globals);
					if (exps != KStream.theEmptyStream)
					{
						res = CallWithFirstSecondCons(env.adjoin((Frame)exps.getHead()), globals);
					}
					break;
			}

			// Only a failed match reaches here. An id other than 0 or 1 leaves both exps and res
			// null, so apply returns null.
			if (exps == KStream.theEmptyStream)
			{
				if (exp == SymbolNames.CallXOperator)
				{
					res = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					res = exp;
				}
				else
				{
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
				}
			}
			return res;

		}

	}
}
