/*
 * Matches s-expressions against patterns and filters the matches with guard expressions, producing
 * streams of binding frames. Matching begins at m8318 or m8302, which check the functor and then
 * walk the argument list one element at a time. Each element is bound into the current Frame, and
 * that frame goes to a guard method. The guard method adjoins the frame to the environment and
 * evaluates a call to the function held in z15809. For a single-valued result the frame is kept
 * unless the result is Globals.FALSE. A failed check yields KStream.theEmptyStream, and callers
 * test for that exact object. Unmatched list tails are continued through GenericInternalFunction
 * with a numeric index on this object.
 */
using Object = System.Object;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{

	public partial class com_ms_util_Timer_Timer : ClosureAtom
	{
		/// <summary>
		/// Calls the function bound to z15809 on a two-element list. The list holds the current
		/// value of m5636 and the result of calling the m5828 function with the single argument
		/// m8184. All three names are looked up in env, so they must be bound there.
		/// </summary>
		public  Flowable m8320(Environment env, Globals globals)
		{		return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5828).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.m8184.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals));
		}
		/// <summary>
		/// Extends cframe with m5636 bound to the whole expression and returns the resulting frame
		/// as the match result.
		/// </summary>
		public  Flowable z18321(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636,exp));
			return cframe;
		}
		/// <summary>
		/// Entry for the first pattern. A null from wfeFunctorCheckExpression, checked against
		/// functor m5640, counts as no match. Otherwise the argument list (the cdr) is matched by
		/// z18317.
		/// </summary>
		public  Flowable m8318(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((((exp=(WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640))))!=null)) return z18317(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least two arguments. The first is bound to m5632 with no test, and the second
		/// is bound to m5636 and checked by the z18307 guard. Fewer than two arguments give the
		/// empty stream.
		/// </summary>
		public  Flowable z18317(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632,exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			if ((exp != Compound.nil))
			{
				// Each frame that passes the guard is handed to the internal function with index
				// 42 on this object, along with the unmatched tail, env and globals. flatmap joins
				// the streams that come back.
				return this.z18307(this.z18305(exp.car,cframe,env,globals),env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,42,new Object[]{exp.cdr,env,globals}));
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the next list element to z15637 and checks it with the z18309 guard, then
		/// continues the tail through index 41. An empty list gives no matches.
		/// </summary>
		public  Flowable z18303(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return this.m8312(this.m8310(exp.car,cframe,env,globals),env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,41,new Object[]{exp.cdr,env,globals}));
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The list must hold exactly one element, so (x) matches while () and (x y) give the empty
		/// stream. The element is bound to z15655 and checked by the z18313 guard.
		/// </summary>
		public  Flowable m8308(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((((exp != Compound.nil) && (exp.cdr == Compound.nil)))) return this.m8316(this.m8314(exp.car,cframe,env,globals),env,globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for a match result. An empty match stays empty without evaluating anything.
		/// </summary>
		public  Flowable m8316(Flowable matchresult,Environment env,Globals globals)
		{
			// Compared by reference against the shared empty-stream object.
			if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
			else
			{
				Flowable internalResult = null;
				// A non-empty match result is cast to Frame, which is what the binding methods
				// return. Adjoining it lets the guard see the new bindings.
				internalResult = this.z18313(env.adjoin((Frame)matchresult),globals);
				// There are three outcomes. An empty guard result rejects the frame. A
				// single-valued result keeps the original frame unless it is Globals.FALSE, so any
				// other value passes. A result with several values is flatmapped through index 40,
				// with the frame carried along.
				if ((internalResult == KStream.theEmptyStream)) internalResult = KStream.theEmptyStream;
				else if (internalResult.isSingletonStream())
				if ((internalResult != Globals.FALSE))
				internalResult = matchresult;
				else
				internalResult = KStream.theEmptyStream;
				else internalResult = internalResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,40,new Object[]{matchresult}));
				return internalResult;
			}
		}
		/// <summary>
		/// Guard used by m8316: calls the z15809 function with the value of z15655 and the result
		/// of calling the z18201 function with no arguments.
		/// </summary>
		public  Flowable z18313(Environment env,Globals globals)
		{		return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z18201).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals));
		}
		/// <summary>
		/// Binds z15655 to the element and returns the extended frame as the match result.
		/// </summary>
		public  Flowable m8314(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655,exp));
			return cframe;
		}
		/// <summary>
		/// Same filter as m8316, but it evaluates z18309 and uses index 39 for multi-valued
		/// results.
		/// </summary>
		public  Flowable m8312(Flowable matchresult,Environment env,Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
			else
			{
				Flowable internalResult = null;
				internalResult = this.z18309(env.adjoin((Frame)matchresult),globals);
				if ((internalResult == KStream.theEmptyStream)) internalResult = KStream.theEmptyStream;
				else if (internalResult.isSingletonStream())
				if ((internalResult != Globals.FALSE))
				internalResult = matchresult;
				else
				internalResult = KStream.theEmptyStream;
				else internalResult = internalResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,39,new Object[]{matchresult}));
				return internalResult;
			}
		}
		/// <summary>
		/// Guard used by m8312: calls z15809 with the value of z15637 and the no-argument result of
		/// the z15821 function.
		/// </summary>
		public  Flowable z18309(Environment env,Globals globals)
		{		return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15821).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals));
		}
		/// <summary>
		/// Binds z15637 to the element so the z18309 guard can read it.
		/// </summary>
		public  Flowable m8310(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637,exp));
			return cframe;
		}
		/// <summary>
		/// Same filter as m8316, but it evaluates m8304 and uses index 38.
		/// </summary>
		public  Flowable z18307(Flowable matchresult,Environment env,Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
			else
			{
				Flowable internalResult = null;
				internalResult = this.m8304(env.adjoin((Frame)matchresult),globals);
				if ((internalResult == KStream.theEmptyStream)) internalResult = KStream.theEmptyStream;
				else if (internalResult.isSingletonStream())
				if ((internalResult != Globals.FALSE))
				internalResult = matchresult;
				else
				internalResult = KStream.theEmptyStream;
				else internalResult = internalResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,38,new Object[]{matchresult}));
				return internalResult;
			}
		}
		/// <summary>
		/// Guard used by z18307: calls z15809 with the value of m5636 and the no-argument result of
		/// the m8196 function.
		/// </summary>
		public  Flowable m8304(Environment env,Globals globals)
		{		return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m8196).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals));
		}
		/// <summary>
		/// Binds m5636 to the second argument, the same binding z18321 makes.
		/// </summary>
		public  Flowable z18305(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636,exp));
			return cframe;
		}
		/// <summary>
		/// Entry for a second pattern with the same functor m5640. It differs from m8318 only in
		/// the methods that handle the arguments after the first.
		/// </summary>
		public  Flowable m8302(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((((exp=(WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640))))!=null)) return z18301(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Works like z18317: binds the first argument to m5632 and requires a second one. The
		/// second is matched through z18289 and z18291, and the tail continues through index 37.
		/// </summary>
		public  Flowable z18301(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632,exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			if ((exp != Compound.nil))
			{
				return this.z18291(this.z18289(exp.car,cframe,env,globals),env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,37,new Object[]{exp.cdr,env,globals}));
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches one element through m8294 and m8296, then continues the tail through index 36.
		/// An empty list gives no matches.
		/// </summary>
		public  Flowable z18287(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return this.m8296(this.m8294(exp.car,cframe,env,globals),env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,36,new Object[]{exp.cdr,env,globals}));
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same exactly-one-element rule as m8308, checked with the z18297 guard.
		/// </summary>
		public  Flowable m8292(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((((exp != Compound.nil) && (exp.cdr == Compound.nil)))) return this.m8300(this.m8298(exp.car,cframe,env,globals),env,globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same filter as m8316, but it evaluates z18297 and uses index 35 for multi-valued
		/// results.
		/// </summary>
		public  Flowable m8300(Flowable matchresult,Environment env,Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
			else
			{
				Flowable internalResult = null;
				internalResult = this.z18297(env.adjoin((Frame)matchresult),globals);
				if ((internalResult == KStream.theEmptyStream)) internalResult = KStream.theEmptyStream;
				else if (internalResult.isSingletonStream())
				if ((internalResult != Globals.FALSE))
				internalResult = matchresult;
				else
				internalResult = KStream.theEmptyStream;
				else internalResult = internalResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,35,new Object[]{matchresult}));
				return internalResult;
			}
		}
		/// <summary>
		/// Guard used by m8300: calls z15809 with the value of z15655 and the no-argument result of
		/// the z15821 function, which z18309 also calls.
		/// </summary>
		public  Flowable z18297(Environment env,Globals globals)
		{		return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15821).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals));
		}
		/// <summary>
		/// Binds z15655 for the z18297 guard, the same binding m8314 makes.
		/// </summary>
		public  Flowable m8298(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655,exp));
			return cframe;
		}
	}
}
