/*
 * Matches s-expressions against fixed functor patterns and yields streams of variable-binding
 * frames, with KStream.theEmptyStream meaning no match. A functor check strips the head symbol,
 * then the argument-list methods take one list element at a time. A Bind method extends the
 * current Frame with one binding, and that Frame is itself the one-result stream. A Filter method
 * evaluates a Test expression in env adjoined with that frame and keeps, drops or expands the
 * frame. flatmap hands each surviving frame and the rest of the list to a GenericInternalFunction
 * identified by a number.
 */
#pragma warning disable 1591

using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using ClosureAtom=Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using Environment=Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using System.Runtime.CompilerServices;

namespace Zenletia.JLCA.Maps
{
	using Dec = pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq;
	
	public partial class com_ms_util_EventLog_reportEvent : ClosureAtom
	{
		/// <summary>
		/// Applies the function bound to z15809 to a two-element list: the value of m5636 and the
		/// result of calling m5810 with no arguments. TestFirstBinding evaluates the same
		/// expression.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			return env.lookupVariable(Dec.xxxx.z15809).apply((env.lookupVariable(Dec.xxxx.m5636).cross(Compound.consFunc, env.lookupVariable(Dec.xxxx.m5810).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals);
		}
		
		public Flowable BindFirstVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The whole expression is bound to m5636, the same binding BindFirstVariableForTest
			// makes.
			cframe = cframe.addBinding(new Binding(Dec.xxxx.m5636, exp));
			return cframe;
		}
		
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check means the head is not m5640, so there are no
			// results; otherwise the cdr of the checked compound is the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Dec.xxxx.m5640)) != null) return MatchArgumentList(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty list yields no results. Otherwise the head must be a z15635 pair, and
			// flatmap passes each frame it produces to GenericInternalFunction 60, together with
			// the remaining list, env and globals.
			if(exp != Compound.nil)
				return MatchPairFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 60, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchArgumentListWithFirstBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same shape as MatchArgumentList, but the head is bound to m5636 and filtered by
			// TestFirstBinding before continuation 59 receives the rest of the list.
			if(exp != Compound.nil)
				return FilterFirstBinding(BindFirstVariableForTest(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 59, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchArgumentListWithThirdBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Head bound to z15637 and filtered by TestThirdBinding; continuation 58 takes the
			// remaining list.
			if(exp != Compound.nil)
				return FilterThirdBinding(BindThirdVariable(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 58, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchArgumentListWithSecondBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Head bound to z15655 and filtered by TestSecondBinding; continuation 57 takes the
			// remaining list.
			if(exp != Compound.nil)
				return FilterSecondBinding(BindSecondVariable(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 57, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a list of exactly one element matches: it is bound to m5656 and filtered, and
			// no continuation follows. Lists of length 0, or of 2 or more, give no results.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return FilterFourthBinding(BindFourthVariable(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable FilterFourthBinding(Flowable matchresult, Environment env, Globals globals)
		{
			// An empty match returns before the test is evaluated, so the cast to Frame below is
			// reached only with a non-empty match result.
			if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable mapresult=null;
			// The test runs in env extended by the candidate frame, so it can read m5656 as bound
			// by BindFourthVariable.
			mapresult = TestFourthBinding(env.adjoin((Frame)matchresult), globals);
			// Three outcomes. An empty result drops the frame. A single result keeps the original
			// frame unless that result is Globals.FALSE, in which case the frame is dropped. Any
			// other stream is flatmapped through GenericInternalFunction 56 with the frame
			// attached. The other Filter methods repeat this with ids 55, 54 and 53.
			if(mapresult == KStream.theEmptyStream) mapresult = KStream.theEmptyStream;
			else if(mapresult.isSingletonStream())
				if(mapresult != Globals.FALSE) mapresult = matchresult;
				else mapresult = KStream.theEmptyStream;
			else mapresult = mapresult.flatmap(new GenericInternalFunction(this, 56, new object[] { matchresult }));
			return mapresult;
		}
		
		public Flowable TestFourthBinding(Environment env, Globals globals)
		{
			// Like TestFirstBinding, but it reads m5656 and calls m5828 with a one-element list
			// holding Dec.xxxxx.z11573 instead of calling a function with no arguments.
			return env.lookupVariable(Dec.xxxx.z15809).apply((env.lookupVariable(Dec.xxxx.m5656).cross(Compound.consFunc, env.lookupVariable(Dec.xxxx.m5828).apply(((Sexp)Dec.xxxxx.z11573).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals);
		}
		
		public Flowable BindFourthVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds m5656, the variable TestFourthBinding reads.
			cframe = cframe.addBinding(new Binding(Dec.xxxx.m5656, exp));
			return cframe;
		}
		
		public Flowable FilterSecondBinding(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable mapresult=null;
			mapresult = TestSecondBinding(env.adjoin((Frame)matchresult), globals);
			if(mapresult == KStream.theEmptyStream) mapresult = KStream.theEmptyStream;
			else if(mapresult.isSingletonStream())
				if(mapresult != Globals.FALSE) mapresult = matchresult;
				else mapresult = KStream.theEmptyStream;
			else mapresult = mapresult.flatmap(new GenericInternalFunction(this, 55, new object[] { matchresult }));
			return mapresult;
		}
		
		public Flowable TestSecondBinding(Environment env, Globals globals)
		{
			// Pairs the value of z15655 with the result of calling z15821 with no arguments, then
			// applies z15809 to that list.
			return env.lookupVariable(Dec.xxxx.z15809).apply((env.lookupVariable(Dec.xxxx.z15655).cross(Compound.consFunc, env.lookupVariable(Dec.xxxx.z15821).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals);
		}
		
		public Flowable BindSecondVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds z15655, the variable TestSecondBinding reads.
			cframe = cframe.addBinding(new Binding(Dec.xxxx.z15655, exp));
			return cframe;
		}
		
		public Flowable FilterThirdBinding(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable mapresult=null;
			mapresult = TestThirdBinding(env.adjoin((Frame)matchresult), globals);
			if(mapresult == KStream.theEmptyStream) mapresult = KStream.theEmptyStream;
			else if(mapresult.isSingletonStream())
				if(mapresult != Globals.FALSE) mapresult = matchresult;
				else mapresult = KStream.theEmptyStream;
			else mapresult = mapresult.flatmap(new GenericInternalFunction(this, 54, new object[] { matchresult }));
			return mapresult;
		}
		
		public Flowable TestThirdBinding(Environment env, Globals globals)
		{
			// Same call as TestFirstBinding, with z15637 in place of m5636.
			return env.lookupVariable(Dec.xxxx.z15809).apply((env.lookupVariable(Dec.xxxx.z15637).cross(Compound.consFunc, env.lookupVariable(Dec.xxxx.m5810).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals);
		}
		
		public Flowable BindThirdVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds z15637, the variable TestThirdBinding reads.
			cframe = cframe.addBinding(new Binding(Dec.xxxx.z15637, exp));
			return cframe;
		}
		
		public Flowable FilterFirstBinding(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable mapresult=null;
			mapresult = TestFirstBinding(env.adjoin((Frame)matchresult), globals);
			if(mapresult == KStream.theEmptyStream) mapresult = KStream.theEmptyStream;
			else if(mapresult.isSingletonStream())
				if(mapresult != Globals.FALSE) mapresult = matchresult;
				else mapresult = KStream.theEmptyStream;
			else mapresult = mapresult.flatmap(new GenericInternalFunction(this, 53, new object[] { matchresult }));
			return mapresult;
		}
		
		public Flowable TestFirstBinding(Environment env, Globals globals)
		{
			// The list is built with Compound.consFunc, so z15809 receives (value of m5636, result
			// of m5810). When FilterFirstBinding adjoins the frame, m5636 holds the element that
			// was just bound.
			return env.lookupVariable(Dec.xxxx.z15809).apply((env.lookupVariable(Dec.xxxx.m5636).cross(Compound.consFunc, env.lookupVariable(Dec.xxxx.m5810).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals);
		}
		
		public Flowable BindFirstVariableForTest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Dec.xxxx.m5636, exp));
			return cframe;
		}
		
		public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The head must be z15635; the remaining arguments go to MatchPair.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Dec.xxxx.z15635)) != null) return MatchPair(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only exactly two arguments match. For (a b), a is bound to z15631 and b to m5632 in
			// one new frame; any other length gives no results.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Dec.xxxx.z15631, (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Dec.xxxx.m5632, (exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchNestedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The head must be m5644 for the nested argument list to be tried.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Dec.xxxx.m5644)) != null) return MatchNestedArgumentList(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchNestedArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For a non-empty list, the frame from m5950 for the head is passed through m5952, and
			// each frame that comes out goes with the rest of the list to GenericInternalFunction
			// 52.
			if(exp != Compound.nil)
				return m5952(m5950(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 52, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
	}
}

#pragma warning restore 1591
