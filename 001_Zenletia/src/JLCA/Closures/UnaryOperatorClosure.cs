/*
 * Provides three one-argument forwarding closures selected by closureid, each sending PThis and
 * its single argument to a different CrsProjectInfo function. Every match method requires a
 * one-element list and binds it to Str. Each case therefore runs the same way: match, adjoin the
 * frame to the closure's env, look up the target by name, and apply it to PThis followed by Str. A
 * failed match leads to the shared fallback on exp.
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

	public class UnaryOperatorClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Returns theEmptyStream for an empty list or one with two or more elements, and (s) binds
		/// Str to s. The Second and Third variants are identical to this one.
		/// </summary>
		public Flowable MatchSingleOperandFirst(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				f = f.addBinding(new Binding(SymbolNames.Str, exp.car));
				return f;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplySingleOperandFirst(Environment env, Globals globals)
		{
			// Builds the argument list by nesting cross with Compound.consFunc ending in
			// Compound.nil, giving PThis first and Str second.
			return env.lookupVariable(SymbolNames.CrsProjectInfoShowPerformanceStatus).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Str).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchSingleOperandSecond(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				f = f.addBinding(new Binding(SymbolNames.Str, exp.car));
				return f;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplySingleOperandSecond(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CrsProjectInfoShowEndConvert).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Str).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchSingleOperandThird(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				f = f.addBinding(new Binding(SymbolNames.Str, exp.car));
				return f;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplySingleOperandThird(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CrsProjectInfoShowBeginConvert).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Str).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// The ids run opposite to the method names: 2 uses the First pair (ShowPerformanceStatus),
		/// 1 the Second (ShowEndConvert) and 0 the Third (ShowBeginConvert).
		/// </summary>
		private int closureid = 0;
		public UnaryOperatorClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable exps = null;
			switch (closureid)
			{
				case 2:
					exps = MatchSingleOperandFirst(args, env, globals);
					if (exps != KStream.theEmptyStream)
					{
						res = ApplySingleOperandFirst(env.adjoin((Frame)exps.getHead()), globals);
					}
					break;
				case 1:
					exps = MatchSingleOperandSecond(args, env, globals);
					if (exps != KStream.theEmptyStream)
					{
						res = ApplySingleOperandSecond(env.adjoin((Frame)exps.getHead()), globals);
					}
					break;
				case 0:
					exps = MatchSingleOperandThird(args, env, globals);
					if (exps != KStream.theEmptyStream)
					{
						res = ApplySingleOperandThird(env.adjoin((Frame)exps.getHead()), globals);
					}
					break;
			}

			// On no match, an exp equal to SymbolNames.CallXOperator gives theEmptyStream and a
			// SymbolAtom is returned unchanged. Anything else, including a null exp, throws
			// UnknownErrorException with exp's text or "Out of the language".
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
			// An id other than 0, 1 or 2 skips every case and returns null.
			return res;

		}

	}
}
