/*
 * Matches a compound whose functor is the m5640 symbol against its argument list for a
 * pattern-matching closure, with failure always signalled by the shared KStream.theEmptyStream
 * compared by reference. m5840 checks the functor and hands the arguments to list walkers that
 * consume one element each, run it through a pair of helpers and flatmap every resulting frame
 * into a numbered internal continuation along with the list tail. The bind methods extend the
 * current frame with one variable bound to the matched expression. The guard methods then evaluate
 * a call to z15809 in an environment adjoined with that frame and keep the frame only when the
 * call does not yield FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps{
		public partial class com_ms_util_EventLog_reportEvent : ClosureAtom{
		/// <summary>
		/// Binds z15833 to the whole matched expression and returns the extended frame, which is
		/// the match result that later steps adjoin to the environment.
		/// </summary>
		public Flowable m5862(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe=cframe.addBinding( new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15833, exp) )  ;
			return cframe;
		}

		public Flowable m5860(Flowable matchresult, Environment env, Globals globals){
			// An empty stream means the pattern already failed, so the guard is not evaluated and
			// the failure is passed on.
			if ( ((object)matchresult)==((object)KStream.theEmptyStream) ) return KStream.theEmptyStream;
			Flowable result=null;
			// Adjoining the match frame makes the variables bound by the bind methods visible to
			// the guard expression; the cast assumes any non-empty match result is a Frame.
			result=z15857(env.adjoin((Frame)matchresult), globals);
			// An empty guard result fails. A singleton keeps matchresult unless the single value
			// is the Globals.FALSE object itself. Otherwise, several values are expanded by
			// flatmap through internal function 13, which is handed matchresult.
			if ( ((object)result)==((object)KStream.theEmptyStream) ) result=KStream.theEmptyStream;
			else if ( result.isSingletonStream() ) if ( ((object)result)!=((object)Globals.FALSE) ) result=matchresult;
			else result=KStream.theEmptyStream;
			else result=result.flatmap(new GenericInternalFunction(this,13,new Object[]{matchresult}));
			return result;
		}

		/// <summary>
		/// Builds the argument list with cross and consFunc, innermost first: m5828 is applied to
		/// the list (z11573), z15827 to (that result, m154), and z15809 to (the value bound to
		/// m5656, the z15827 result).
		/// </summary>
		public Flowable z15857(Environment env, Globals globals){
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809)
							.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5656)
							.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15827)
							.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5828)
							.apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.z11573.cross(Compound.consFunc, Compound.nil), null, globals)
							.cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.m154
							.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds m5656, the variable that the guard z15857 reads through m5860.
		/// </summary>
		public Flowable m5858(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe=cframe.addBinding( new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5656, exp) )  ;
			return cframe;
		}

		/// <summary>
		/// Same guard shape as m5860, but it evaluates m5852 and expands several values through
		/// internal function 12.
		/// </summary>
		public Flowable z15855(Flowable matchresult, Environment env, Globals globals){
			if ( ((object)matchresult)==((object)KStream.theEmptyStream) ) return KStream.theEmptyStream;
			Flowable result=null;
			result=m5852(env.adjoin((Frame)matchresult), globals);
			if ( ((object)result)==((object)KStream.theEmptyStream) ) result=KStream.theEmptyStream;
			else if ( result.isSingletonStream() ) if ( ((object)result)!=((object)Globals.FALSE) ) result=matchresult;
			else result=KStream.theEmptyStream;
			else result=result.flatmap(new GenericInternalFunction(this,12,new Object[]{matchresult}));
			return result;
		}

		/// <summary>
		/// Calls z15809 with the value bound to z15655 and the result of applying z15821 to an
		/// empty argument list.
		/// </summary>
		public Flowable m5852(Environment env, Globals globals){
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809)
							.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655)
							.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15821)
							.apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))
							, null, globals);
		}

		/// <summary>
		/// Binds z15655, the variable that m5852 reads through z15855.
		/// </summary>
		public Flowable z15853(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe=cframe.addBinding( new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655, exp) )  ;
			return cframe;
		}

		/// <summary>
		/// Same guard shape as m5860, evaluating z15847 and expanding several values through
		/// internal function 11.
		/// </summary>
		public Flowable m5850(Flowable matchresult, Environment env, Globals globals){
			if ( ((object)matchresult)==((object)KStream.theEmptyStream) ) return KStream.theEmptyStream;
			Flowable result=null;
			result=z15847(env.adjoin((Frame)matchresult), globals);
			if ( ((object)result)==((object)KStream.theEmptyStream) ) result=KStream.theEmptyStream;
			else if ( result.isSingletonStream() ) if ( ((object)result)!=((object)Globals.FALSE) ) result=matchresult;
			else result=KStream.theEmptyStream;
			else result=result.flatmap(new GenericInternalFunction(this,11,new Object[]{matchresult}));
			return result;
		}

		/// <summary>
		/// Calls z15809 with the value bound to z15637 and the result of applying m5810 to no
		/// arguments.
		/// </summary>
		public Flowable z15847(Environment env, Globals globals){
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809)
							.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637)
							.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5810)
							.apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))
							, null, globals);
		}

		/// <summary>
		/// Binds z15637, the variable read by z15847 through m5850.
		/// </summary>
		public Flowable m5848(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe=cframe.addBinding( new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637, exp) )  ;
			return cframe;
		}

		/// <summary>
		/// Same guard shape, evaluating m5842 and expanding several values through internal
		/// function 10.
		/// </summary>
		public Flowable z15845(Flowable matchresult, Environment env, Globals globals){
			if ( ((object)matchresult)==((object)KStream.theEmptyStream) ) return KStream.theEmptyStream;
			Flowable result=null;
			result=m5842(env.adjoin((Frame)matchresult), globals);
			if ( ((object)result)==((object)KStream.theEmptyStream) ) result=KStream.theEmptyStream;
			else if ( result.isSingletonStream() ) if ( ((object)result)!=((object)Globals.FALSE) ) result=matchresult;
			else result=KStream.theEmptyStream;
			else result=result.flatmap(new GenericInternalFunction(this,10,new Object[]{matchresult}));
			return result;
		}

		/// <summary>
		/// Differs from z15847 only in its first argument, which is the value bound to m5636
		/// instead of z15637.
		/// </summary>
		public Flowable m5842(Environment env, Globals globals){
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809)
							.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636)
							.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5810)
							.apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))
							, null, globals);
		}

		/// <summary>
		/// Binds m5636, the variable read by m5842 through z15845.
		/// </summary>
		public Flowable z15843(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe=cframe.addBinding( new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636, exp) )  ;
			return cframe;
		}

		/// <summary>
		/// A null result from the functor check means exp is not a compound headed by m5640;
		/// otherwise only the argument list (cdr) is matched further.
		/// </summary>
		public Flowable m5840(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ( (exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640))!=null)return z15839(((Compound)exp).cdr, cframe, env, globals);

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// An empty argument list fails here, because at least one element is required. Each frame
		/// from matching the head with z15807 goes to internal function 9 together with the tail,
		/// env and globals, so later elements are matched once per frame.
		/// </summary>
		public Flowable z15839(Compound exp, Frame cframe, Environment env, Globals globals){
			if ( ((object)exp)!=((object)Compound.nil) ) { return z15807(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,9,new Object[]{ exp.cdr,env,globals}))  ;}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Follows the same walker shape: the head passes through m5812 and its result through
		/// m5814, then the frames flatmap into function 8 with the tail.
		/// </summary>
		public Flowable z15805(Compound exp, Frame cframe, Environment env, Globals globals){
			if ( ((object)exp)!=((object)Compound.nil) ) { return m5814(m5812(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,8,new Object[]{ exp.cdr,env,globals}))  ;}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses the same walker shape with z15817 then z15819, continuing through function 7.
		/// </summary>
		public Flowable m5808(Compound exp, Frame cframe, Environment env, Globals globals){
			if ( ((object)exp)!=((object)Compound.nil) ) { return z15819(z15817(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,7,new Object[]{ exp.cdr,env,globals}))  ;}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses the same walker shape with z15823 then z15825, continuing through function 6.
		/// </summary>
		public Flowable z15815(Compound exp, Frame cframe, Environment env, Globals globals){
			if ( ((object)exp)!=((object)Compound.nil) ) { return z15825(z15823(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,6,new Object[]{ exp.cdr,env,globals}))  ;}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses the same walker shape with m5830 then m5832, continuing through function 5.
		/// </summary>
		public Flowable m5820(Compound exp, Frame cframe, Environment env, Globals globals){
			if ( ((object)exp)!=((object)Compound.nil) ) { return m5832(m5830(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,5,new Object[]{ exp.cdr,env,globals}))  ;}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only when exactly one element remains. For example, (a) is matched with m5836
		/// and then guarded by m5838, while () or (a b) yields the empty stream.
		/// </summary>
		public Flowable m5826(Compound exp, Frame cframe, Environment env, Globals globals){
			if ( (((object)exp)!=((object)Compound.nil)) && (((object)exp.cdr)==((object)Compound.nil)) ) 
			return m5838(m5836(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses the same guard shape as m5860, evaluating z15835 and expanding several values
		/// through internal function 4.
		/// </summary>
		public Flowable m5838(Flowable matchresult, Environment env, Globals globals){
			if ( ((object)matchresult)==((object)KStream.theEmptyStream) ) return KStream.theEmptyStream;
			Flowable result=null;
			result=z15835(env.adjoin((Frame)matchresult), globals);
			if ( ((object)result)==((object)KStream.theEmptyStream) ) result=KStream.theEmptyStream;
			else if ( result.isSingletonStream() ) if ( ((object)result)!=((object)Globals.FALSE) ) result=matchresult;
			else result=KStream.theEmptyStream;
			else result=result.flatmap(new GenericInternalFunction(this,4,new Object[]{matchresult}));
			return result;
		}
	}}
