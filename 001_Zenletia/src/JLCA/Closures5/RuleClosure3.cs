/*
 * Implements a four-clause rule closure for the Kablok runtime. apply uses the closure id to pick
 * one clause and runs that clause's matcher on the argument list. On success it adjoins the
 * matcher's frame to the captured environment and evaluates the clause body in it. Two bodies call
 * functions looked up from the environment (debug writing, string append, profiler hooks,
 * type-handle lookup) and force each resulting stream so the effects happen in statement order.
 * Their conditional parts are ifinternalfunction objects whose integer labels route back into
 * ifmethod, which holds every branch body. When no clause matches, apply falls back on the
 * expression it was given.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Closures5
{
	/// <summary>
	/// The environment passed to base is the one apply extends, and the id given to the constructor
	/// fixes which clause this instance answers.
	/// </summary>
	public class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Returns the value of one conditional branch, chosen by label. Labels come in pairs
		/// handed to ifinternalfunction, and in four of the five pairs one label gives a constant
		/// while the other does work. The pairs are 2828/2827 and 2830/2829 before the type-handle
		/// lookup, 2832/2831 and 2834/2833 after it, and 2826/2825 in ExpandSecondRule. An unlisted
		/// label leaves the result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _retval = null;
			switch (label)
			{
				case 2833:
				{
					_retval = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				}
				case 2834:
				{
					// MUtils.theexecuting receives a compound holding only FinishBlockSymbol, plus
					// the current ProfilerSymbol value. The function it returns is applied to an
					// empty argument list.
					_retval = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.FinishBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
					break;
				}
				case 2831:
				{
					_retval = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				}
				case 2832:
				{
					// The branch result is the current value of IsProfilingSymbolTableSymbol,
					// which the next flatmap in the chain receives.
					_retval = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				}
				case 2829:
				{
					_retval = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				}
				case 2830:
				{
					// Same call shape as label 2834 but with StartBlockSymbol. Here the applied
					// argument list is the one-element list holding GetClassHandleName.
					_retval = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.StartBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)QueryAtoms.GetClassHandleName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					break;
				}
				case 2827:
				{
					_retval = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				}
				case 2828:
				{
					// Same lookup as label 2832. This pair runs before the type-handle lookup, and
					// 2832/2831 runs after it.
					_retval = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				}
				case 2825:
				{
					_retval = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				}
				case 2826:
				{
					// 2825 and 2826 are the only pair made entirely of constants. ExpandSecondRule
					// uses them to turn the equality result into TRUE or FALSE.
					_retval = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				}
			}
			return _retval;
		}
		/// <summary>
		/// Matcher for clause 3. It succeeds only for an argument list of exactly one element and
		/// returns a frame that binds NameSymbol to that element. For args (x) the result binds
		/// Name to x; for () or (x y) it returns theEmptyStream, which apply treats as no match.
		/// The element is cast to Flowable, so any other type throws.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _retval = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				_retval = _retval.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.NameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return _retval;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Writes a debug line made by string-appending GetTypeHandleCompletePrefix and the
			// bound name. The nested cross calls with Compound.consFunc and Compound.nil assemble
			// each argument list, so the pattern a, then b, then nil gives (a b).
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)QueryAtoms.GetTypeHandleCompletePrefix).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, QueryAtoms.ZeroInteger)).forceAllSolutions();
			// The IsProfilingSymbol value flows into branch pair 2828/2827, and that result flows
			// into 2830/2829, whose working branch calls the profiler's start block.
			// forceAllSolutions makes these effects run here, before the lookup.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2828, 2827, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2830, 2829, this, env, globals)).forceAllSolutions();
			// The stored result is GetTypeHandleComplete applied to the list (StManager Name), and
			// it replaces the placeholder defined above.
			env.setVariable(SymbolTableAtoms.ProfilerResultSymbol, env.lookupVariable(SymbolTableAtoms.GetTypeHandleCompleteSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// Mirrors the check before the lookup, using pairs 2832/2831 and 2834/2833. The second
			// pair calls the profiler's finish block, so the start and finish calls bracket the
			// lookup.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2832, 2831, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2834, 2833, this, env, globals)).forceAllSolutions();
			// Returns WriteDebug applied to the stored result. Unlike the earlier statements, this
			// stream is handed back to apply without being forced.
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Matcher for clause 2. It succeeds only for a one-element list whose element is equalp to
		/// QueryAtoms.ZeroInteger, and it binds nothing. PairFrame.nil is the success value,
		/// distinct from theEmptyStream, which signals failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _retval = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)QueryAtoms.ZeroInteger))
				return _retval;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of clause 2. The frame adjoined by apply is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlwaysTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		/// <summary>
		/// Matcher for clause 1. It has the same shape as BindOneArgument but binds HandleSymbol,
		/// which ExpandSecondRule reads twice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _retval = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				_retval = _retval.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.HandleSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return _retval;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Writes a debug line joining IsFromUserQuery with the handle converted by
			// NumberToString.
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)QueryAtoms.IsFromUserQuery).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Compares IsFromUser applied to the handle against QueryAtoms.ZeroInteger with Equal.
			// That value passes through branch pair 2826/2825, which turns it into FALSE or TRUE,
			// and WriteDebug is applied to the one-element list holding the result.
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.IsFromUserSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)QueryAtoms.ZeroInteger).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2826, 2825, this, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Matcher for clause 0, applying the same test as MatchesLiteral.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _retval = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)QueryAtoms.ZeroInteger))
				return _retval;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of clause 0. It returns QueryAtoms.EmptyString whatever the environment holds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return QueryAtoms.EmptyString;
		}
		/// <summary>
		/// Selects the clause in apply and is set only by the constructor. Ids 0 to 3 are the
		/// handled values.
		/// </summary>
		private int closureid = 0;
		public RuleClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid to one matcher and body pair. The matcher's first solution,
		/// ma.getHead(), is the frame adjoined to the captured environment, and the body runs in
		/// that extended environment. The exp argument is consulted only when the matcher fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _retval = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ma = null;
			switch (closureid)
			{
				case 3:
				{
					ma = BindOneArgument(args, env, globals);
					if (ma != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						_retval = EvaluateSingleQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ma.getHead()), globals);
					break;
				}
				case 2:
				{
					ma = MatchesLiteral(args, env, globals);
					if (ma != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						_retval = AlwaysTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ma.getHead()), globals);
					break;
				}
				case 1:
				{
					ma = BindFirstArgument(args, env, globals);
					if (ma != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						_retval = ExpandSecondRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ma.getHead()), globals);
					break;
				}
				case 0:
				{
					ma = MatchSingleLiteral(args, env, globals);
					if (ma != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						_retval = ReturnDefault(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ma.getHead()), globals);
					break;
				}
			}
			// No-match fallback. If exp is CallXOperatorSymbol the call yields theEmptyStream, and
			// any other symbol atom is returned unchanged. Anything else raises
			// UnknownErrorException with exp's text, or with "Out of the language" when exp is
			// null.
			if (ma == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolTableAtoms.CallXOperatorSymbol)
					_retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					_retval = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(((exp == null) ? "Out of the language" : exp.ToString()));
			}
			return _retval;
		}
	}
}
