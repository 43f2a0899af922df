/*
 * Matches an expression against a functor pattern with two arguments, then filters the resulting
 * binding frames through guard tests. z15807 checks the functor and hands the argument list to
 * m5806, which binds both elements into the frame. Binder methods such as m5836 or m5812 add one
 * binding for an expression. Each guard (m5814, z15819, z15825, m5832) evaluates its test in the
 * environment extended by a candidate frame, then keeps, drops or fans out that frame according to
 * the test result. A frame also serves as a one-frame result, and the empty stream stands for a
 * failed match everywhere.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Applicable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_util_EventLog_reportEvent : ClosureAtom
	{
		/// <summary>
		/// Calls the function bound to z15809 with a two-element argument list. The first element
		/// is the current value of z15833. The second is z15827 applied to the list (m5834 called
		/// with no arguments, constant m154). Every name is looked up through env, so the result
		/// depends on the bindings visible there.
		/// </summary>
		public Flowable z15835(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Applicable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809)).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15833).cross((InternalFunction) Compound.consFunc, (Flowable) ((Applicable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15827)).apply((Flowable) ((Applicable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5834)).apply((Compound) Compound.nil, (Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((InternalFunction) Compound.consFunc, (Flowable) ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.m154).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
		
		/// <summary>
		/// Binds z15833 to exp in cframe and returns the extended frame as a one-frame result.
		/// </summary>
		public Flowable m5836(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15833, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard step: takes one candidate frame, or the empty stream, and decides whether it
		/// survives the test computed by z15829.
		/// </summary>
		public Flowable m5832(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An already-failed match stays failed without running the test, so the cast to Frame
			// below only ever sees a real frame.
			if (ReferenceEquals(matchresult, KStream.theEmptyStream))
				return KStream.theEmptyStream;
			
			Flowable result = null;
			
			// The test runs in env adjoined with the candidate frame, so its lookups can see the
			// bindings produced by the match.
			result = z15829(env.adjoin(((Frame) matchresult)), globals);
			// There are three outcomes. An empty test result rejects the frame. A single result
			// passes the original frame through unchanged, unless that result is the FALSE object,
			// which rejects it. Any other result is flat-mapped through a GenericInternalFunction
			// with selector 3, with the candidate frame captured in its argument array, so each
			// value is handled separately. For example, a singleton non-FALSE result returns
			// matchresult itself, not the test value.
			if (ReferenceEquals(result, KStream.theEmptyStream))
				result = KStream.theEmptyStream;
			else if (result.isSingletonStream())
				if (!ReferenceEquals(result, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			else
				result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { matchresult }));
			return result;
		}
		
		/// <summary>
		/// Test for m5832. Calls z15809 with (value of m5656, z15827 applied to (m5828 applied to
		/// the one-element list holding constant z11573, constant m154)). Unlike z15835, the inner
		/// call passes m5828 an argument list instead of nil.
		/// </summary>
		public Flowable z15829(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Applicable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809)).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5656).cross((InternalFunction) Compound.consFunc, (Flowable) ((Applicable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15827)).apply((Flowable) ((Applicable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5828)).apply((Flowable) ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.z11573).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((InternalFunction) Compound.consFunc, (Flowable) ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.m154).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
		
		/// <summary>
		/// Binds m5656, the variable that z15829 reads as its first argument, to exp.
		/// </summary>
		public Flowable m5830(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5656, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Uses the same keep, drop or fan-out logic as m5832, but tests with m5822 and passes
		/// selector 2 for results with more than one value.
		/// </summary>
		public Flowable z15825(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (ReferenceEquals(matchresult, KStream.theEmptyStream))
				return KStream.theEmptyStream;
			
			Flowable result = null;
			
			result = m5822(env.adjoin(((Frame) matchresult)), globals);
			if (ReferenceEquals(result, KStream.theEmptyStream))
				result = KStream.theEmptyStream;
			else if (result.isSingletonStream())
				if (!ReferenceEquals(result, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			else
				result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { matchresult }));
			return result;
		}
		
		/// <summary>
		/// Test for z15825: calls z15809 with (value of z15655, result of calling z15821 with no
		/// arguments).
		/// </summary>
		public Flowable m5822(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Applicable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809)).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655).cross((InternalFunction) Compound.consFunc, (Flowable) ((Applicable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15821)).apply((Compound) Compound.nil, (Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
		
		/// <summary>
		/// Binds z15655, which m5822 reads, to exp.
		/// </summary>
		public Flowable z15823(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Same guard logic as m5832, testing with m5816 and passing selector 1 for results with
		/// more than one value.
		/// </summary>
		public Flowable z15819(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (ReferenceEquals(matchresult, KStream.theEmptyStream))
				return KStream.theEmptyStream;
			
			Flowable result = null;
			
			result = m5816(env.adjoin(((Frame) matchresult)), globals);
			if (ReferenceEquals(result, KStream.theEmptyStream))
				result = KStream.theEmptyStream;
			else if (result.isSingletonStream())
				if (!ReferenceEquals(result, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			else
				result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { matchresult }));
			return result;
		}
		
		/// <summary>
		/// Test for z15819: calls z15809 with (value of z15637, result of calling m5810 with no
		/// arguments).
		/// </summary>
		public Flowable m5816(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Applicable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809)).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637).cross((InternalFunction) Compound.consFunc, (Flowable) ((Applicable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5810)).apply((Compound) Compound.nil, (Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
		
		/// <summary>
		/// Binds z15637, which m5816 reads, to exp.
		/// </summary>
		public Flowable z15817(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Same guard logic as m5832, testing with z15811 and passing selector 0 for results with
		/// more than one value.
		/// </summary>
		public Flowable m5814(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (ReferenceEquals(matchresult, KStream.theEmptyStream))
				return KStream.theEmptyStream;
			
			Flowable result = null;
			
			result = z15811(env.adjoin(((Frame) matchresult)), globals);
			if (ReferenceEquals(result, KStream.theEmptyStream))
				result = KStream.theEmptyStream;
			else if (result.isSingletonStream())
				if (!ReferenceEquals(result, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			else
				result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { matchresult }));
			return result;
		}
		
		/// <summary>
		/// Test for m5814, shaped like m5816 except that the first argument is the value of m5636.
		/// Both obtain their second argument by calling m5810 with no arguments.
		/// </summary>
		public Flowable z15811(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Applicable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809)).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636).cross((InternalFunction) Compound.consFunc, (Flowable) ((Applicable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5810)).apply((Compound) Compound.nil, (Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
		
		/// <summary>
		/// Binds m5636, which z15811 reads, to exp.
		/// </summary>
		public Flowable m5812(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Entry point of the structural match. It checks exp against functor z15635, and a null
		/// result from wfeFunctorCheckExpression ends the match with the empty stream. Otherwise
		/// the cdr of the returned expression, the argument list, is cast to Compound and matched
		/// by m5806.
		/// </summary>
		public Flowable z15807(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15635)) != null)
				return m5806((Compound) ((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments. A list of length 2 binds z15631 to the first element and
		/// m5632 to the second, then returns the extended frame. Any other length, including an
		/// empty list, gives the empty stream. For example, the argument list (a b) yields cframe
		/// plus z15631=a and m5632=b.
		/// </summary>
		public Flowable m5806(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15631, (Flowable) exp.car));
				// Steps to the second element so that the next binding takes its car.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
