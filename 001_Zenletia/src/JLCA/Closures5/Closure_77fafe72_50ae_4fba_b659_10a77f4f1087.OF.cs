/*
 * Holds four rule bodies in one closure class, and the id given to the constructor picks which one
 * runs. apply matches the argument list against that body's parameter pattern, adjoins the
 * resulting frame to the captured environment and runs the body; when the match fails, the exp
 * argument decides the result. Bodies branch by passing ifinternalfunction objects carrying two
 * labels to flatmap, and those labels come back into ifmethod, which runs the matching
 * continuation. Two bodies log a query string and then compare a symbol-table query result with
 * ZeroInteger, and one builds up a Result variable through a chain of calls.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.JLCA.Closures5
{
	public class RuleClosure2 : ClosureAtom
	{
		/// <summary>
		/// Continuation dispatcher: each case number is one of the two labels handed to an
		/// ifinternalfunction by a body below, so renumbering a case needs the same change where
		/// that ifinternalfunction is created. Labels 2807 to 2810 belong to the id 3 body, 2805
		/// and 2806 to id 1, and 2803 and 2804 to id 0. An unknown label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
			case 2809:
				result = this.ExecuteQueryOnce(env, globals);
				break;
			case 2810:
				// Nested branch of the id 3 body: applies LessOrEqual to (Handle LastPrimitive)
				// and branches again on labels 2808 and 2807.
				result = env.lookupVariable(SymbolTableAtoms.LessOrEqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.LastPrimitiveSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2808, 2807, this, env, globals));
				break;
			case 2807:
				result = this.CollectAllSolutions(env, globals);
				break;
			case 2808:
				// Calls SegmentRef on Handle and one Segment built from fourteen values. The first
				// is Id applied to UnresolvedTilde, then come nine type constructors from Byte
				// through Void, each called with no arguments, then NullType called four times.
				// The list is built right to left by nested cross calls ending in Compound.nil.
				result = env.lookupVariable(SymbolTableAtoms.SegmentRefSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolTableAtoms.IdSymbol).apply(QueryAtoms.UnresolvedTilde.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.ByteTypeSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.ShortTypeSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.IntegerTypeSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.LongTypeSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.FloatTypeSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.DoubleTypeSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.BooleanTypeSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.CharTypeSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.VoidTypeSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NullTypeSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NullTypeSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NullTypeSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NullTypeSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)))))))))))))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
				break;
			case 2805:
				// 2805 and 2806 are the two outcomes of the comparison in CheckConditionHolds;
				// 2803 and 2804 below serve CheckConditionFails in the same way.
				result = Globals.TRUE;
				break;
			case 2806:
				result = Globals.FALSE;
				break;
			case 2803:
				result = Globals.TRUE;
				break;
			case 2804:
				result = Globals.FALSE;
				break;
			}
			return result;
		}
		/// <summary>
		/// Selects which body apply binds and runs; it is set only by the constructor.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; every method receives globals again on each call.
		/// </summary>
		public RuleClosure2(int cid, Environment env, Globals globals) : base(env)
		{ 
			closureid = cid;
		}
		/// <summary>
		/// Pattern for id 3: a list of exactly one element binds Handle to that element. Nil or a
		/// longer list yields theEmptyStream, which apply treats as a failed match. For example,
		/// (42) binds Handle to 42, while (42 7) fails.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				result = result.addBinding(new Binding(SymbolTableAtoms.HandleSymbol, exp.car));
				return result;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 3. Result is defined first in the adjoined frame so that the setVariable
		/// calls in either branch find it. NumberPredicate applied to Handle decides between labels
		/// 2810 and 2809.
		/// </summary>
		public Flowable EvaluateSingleArgumentRule(Environment env, Globals globals)
		{
			env.defineVariable(SymbolTableAtoms.ResultSymbol, Compound.nil).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.NumberPredicateSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2810, 2809, this, env, globals));
		}
		public Flowable CollectAllSolutions(Environment env, Globals globals)
		{
			// Reached through label 2807. Result becomes Id applied to GetCompleteNameSt(Handle);
			// the next two statements read Result, so this assignment must run and be forced
			// first.
			env.setVariable(SymbolTableAtoms.ResultSymbol, env.lookupVariable(SymbolTableAtoms.IdSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetCompleteNameStSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			// Passes a compound holding SetContextClassificationSymbol, together with the current
			// Result, to MUtils.theexecuting and applies what it returns to (TypeName).
			MUtils.theexecuting(new Compound(SymbolTableAtoms.SetContextClassificationSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ResultSymbol)).apply(env.lookupVariable(SymbolTableAtoms.TypeNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Same pattern with SetHandleSymbol, applied to (Handle).
			MUtils.theexecuting(new Compound(SymbolTableAtoms.SetHandleSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ResultSymbol)).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ResultSymbol);
		}
		public Flowable ExecuteQueryOnce(Environment env, Globals globals)
		{
			// Reached through label 2809. Unlike CollectAllSolutions, Id is applied to Handle
			// directly rather than to GetCompleteNameSt(Handle).
			env.setVariable(SymbolTableAtoms.ResultSymbol, env.lookupVariable(SymbolTableAtoms.IdSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			MUtils.theexecuting(new Compound(SymbolTableAtoms.SetContextClassificationSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ResultSymbol)).apply(env.lookupVariable(SymbolTableAtoms.TypeNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Ends with GetHandleSymbol applied to an empty argument list, where
			// CollectAllSolutions ends with SetHandle applied to Handle.
			MUtils.theexecuting(new Compound(SymbolTableAtoms.GetHandleSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ResultSymbol)).apply(Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ResultSymbol);
		}
		/// <summary>
		/// Pattern for id 2: exactly two elements bind Name to the first and Type to the second;
		/// any other length fails. For example, (a b) gives Name=a and Type=b.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (exp.Length() == 2)
			{
				result = result.addBinding(new Binding(SymbolTableAtoms.NameSymbol, exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(SymbolTableAtoms.TypeSymbol, exp.car));
				exp = exp.cdr;
				return result;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 2: ignores the bound Name and Type and yields Compound.nil.
		/// </summary>
		public Flowable ReturnNil(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		/// <summary>
		/// Pattern for id 1, with the same single-element rule as BindSingleArgument.
		/// </summary>
		public Flowable BindOneArgument(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				result = result.addBinding(new Binding(SymbolTableAtoms.HandleSymbol, exp.car));
				return result;
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckConditionHolds(Environment env, Globals globals)
		{
			// Logs IsOverloadQuery appended to the string form of Handle. The log call is forced,
			// so it runs before the comparison below.
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.IsOverloadQuery.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Compares IsOverloads(StManager, Handle) with ZeroInteger through Equal and branches
			// to 2806 or 2805, which yield FALSE or TRUE. That boolean goes to WriteDebug, whose
			// result is returned.
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.IsOverloadsSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, QueryAtoms.ZeroInteger.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2806, 2805, this, env, globals)).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		/// <summary>
		/// Pattern for id 0, with the same single-element rule.
		/// </summary>
		public Flowable BindSingleTerm(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				result = result.addBinding(new Binding(SymbolTableAtoms.HandleSymbol, exp.car));
				return result;
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckConditionFails(Environment env, Globals globals)
		{
			// Same log-then-compare shape as CheckConditionHolds, using IsOverridedQuery,
			// IsOverrided and labels 2804 and 2803.
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.IsOverridedQuery.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.IsOverridedSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, QueryAtoms.ZeroInteger.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2804, 2803, this, env, globals)).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		/// <summary>
		/// Binds args for the body chosen by closureid; exp is consulted only when the match fails.
		/// An id outside 0 to 3 leaves both locals null, skips the fallback and returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable flowable = null;
			switch (closureid)
			{
			case 3:
				flowable = this.BindSingleArgument(args, this.env, globals);
				// The head of the returned frame is adjoined to the captured env, so the body's
				// lookups of Handle see the bound argument.
				if (!object.ReferenceEquals(flowable, KStream.theEmptyStream)) result = this.EvaluateSingleArgumentRule(this.env.adjoin((Frame)flowable.getHead()), globals);
				break;
			case 2:
				flowable = this.BindTwoArguments(args, this.env, globals);
				if (!object.ReferenceEquals(flowable, KStream.theEmptyStream)) result = this.ReturnNil(this.env.adjoin((Frame)flowable.getHead()), globals);
				break;
			case 1:
				flowable = this.BindOneArgument(args, this.env, globals);
				if (!object.ReferenceEquals(flowable, KStream.theEmptyStream)) result = this.CheckConditionHolds(this.env.adjoin((Frame)flowable.getHead()), globals);
				break;
			case 0:
				flowable = this.BindSingleTerm(args, this.env, globals);
				if (!object.ReferenceEquals(flowable, KStream.theEmptyStream)) result = this.CheckConditionFails(this.env.adjoin((Frame)flowable.getHead()), globals);
				break;
			}
			// Fallback on a failed match: CallXOperatorSymbol, compared by reference, yields the
			// empty stream, and any other SymbolAtom is returned as it is. Anything else raises
			// UnknownErrorException, with a fixed message when exp is null and exp's text
			// otherwise.
			if (object.ReferenceEquals(flowable, KStream.theEmptyStream))
			{
				if (object.ReferenceEquals(exp, SymbolTableAtoms.CallXOperatorSymbol))
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
				}
			}
			return result;
		}
	}
}
