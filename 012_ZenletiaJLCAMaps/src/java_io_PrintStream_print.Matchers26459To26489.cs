/*
 * Pattern-matching code for s-expressions, where each matcher returns either a Frame of new
 * bindings or KStream.theEmptyStream when the match fails. Functor checks (z126487, z126477,
 * z126471, z126461) test an expression's head and pass its argument list to an argument matcher.
 * Two-argument matchers bind m20470 and z120471. One-argument matchers bind z120529 and then run a
 * guard that calls the function stored in m20966 on that binding and a second value. Where a step
 * yields more than one result, the remaining work is passed to flatmap as a
 * GenericInternalFunction on this object, tagged 11 to 16, with the values it needs carried along.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA.Maps;

namespace Zenletia.JLCA.Maps
{
	public partial class java_io_PrintStream_print : ClosureAtom
	{
		/// <summary>
		/// Guard body: builds the two-element argument list (value of z120529, result of calling
		/// z126481 with no arguments) and applies the function bound to m20966 to it. All lookups
		/// go through env, so the caller must supply an environment that already holds z120529's
		/// binding.
		/// </summary>
		public Flowable m26488( Environment env, Globals globals)
		{
			return
			((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966)
				.apply(((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529)
					.cross(Compound.consFunc, ((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z126481)
					.apply(Compound.nil, (Flowable)null, globals)
					.cross(Compound.consFunc, Compound.nil)))))), (Flowable)null, globals)));
		}
		/// <summary>
		/// Binds z120529 to the whole expression without inspecting it, so this step cannot fail;
		/// the extended frame is the match result.
		/// </summary>
		public Flowable z126489( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe
			.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Fails with the empty stream unless wfeFunctorCheckExpression accepts exp against
		/// z120477; on success, only the argument list (cdr) is matched further.
		/// </summary>
		public Flowable z126487( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477))!=null)
			return m26486(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list fails. Otherwise the first argument is matched with m26480, and
		/// each resulting frame is handed, together with the remaining arguments, to continuation
		/// 16.
		/// </summary>
		public Flowable m26486( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil) {
				Flowable matches = m26480(exp.car, cframe, env, globals);
				// flatmap lets a first-argument match that yields several frames be continued
				// separately for each; an empty stream of matches yields nothing.
				return matches
				.flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument: (x) passes x on, while () or (x y) give the empty stream.
		/// </summary>
		public Flowable m26478( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			return z126485(z126483(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Filters one match result through the guard in m26482, keeping the frame when the guard
		/// succeeds.
		/// </summary>
		public Flowable z126485( Flowable matchresult, Environment env, Globals globals)
		{
			// A failed binding step skips the guard entirely.
			if(matchresult == KStream.theEmptyStream)return KStream.theEmptyStream;
			else {
				Flowable result = null;
				// The guard is evaluated with the match frame adjoined to env, so its lookup of
				// z120529 sees the value bound just before.
				result = m26482(((env)
				.adjoin((Frame)(matchresult))), globals);
				if(result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
				else if(result.isSingletonStream()) {
					// The test is by reference: only the Globals.FALSE object rejects the match,
					// and any other single value keeps the original frame, not the guard's value.
					if(result != Globals.FALSE)
					result = matchresult;
					else
					result = KStream.theEmptyStream;
				} else {
					// A guard yielding several values is resolved per value by continuation 15,
					// which receives the original frame.
					result = result
					.flatmap(new GenericInternalFunction(this, 15, new object[] { matchresult }));
				}
				return result;
			}
		}
		/// <summary>
		/// Same guard shape as m26488, evaluated here for z126485.
		/// </summary>
		public Flowable m26482( Environment env, Globals globals)
		{
			return
			((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966)
				.apply(((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529)
					.cross(Compound.consFunc, ((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z126481)
					.apply(Compound.nil, (Flowable)null, globals)
					.cross(Compound.consFunc, Compound.nil)))))), (Flowable)null, globals)));
		}
		/// <summary>
		/// Unconditional binding of z120529 to the lone argument, feeding z126485.
		/// </summary>
		public Flowable z126483( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe
			.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Head check against m20474; only the argument list reaches z126479.
		/// </summary>
		public Flowable m26480( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474))!=null)
			return z126479(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments, in order: for (a b), m20470 is bound to a and z120471 to
		/// b; (a) or (a b c) gives the empty stream.
		/// </summary>
		public Flowable z126479( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==2){
				// Each addBinding result is reassigned to cframe, so the second binding builds on
				// the frame that holds the first.
				cframe = cframe
				.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe
				.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Head check against z120497 before the one-argument matcher m26476.
		/// </summary>
		public Flowable z126477( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497))!=null)
			return m26476(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one argument, bound by z126473, then guarded by z126475.
		/// </summary>
		public Flowable m26476( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			return z126475(z126473(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same decision as z126485, but the guard is m26472 and multi-valued guard results go to
		/// continuation 14.
		/// </summary>
		public Flowable z126475( Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)return KStream.theEmptyStream;
			else {
				Flowable result = null;
				result = m26472(((env)
				.adjoin((Frame)(matchresult))), globals);
				if(result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
				else if(result.isSingletonStream()) {
					if(result != Globals.FALSE)
					result = matchresult;
					else
					result = KStream.theEmptyStream;
				} else {
					result = result
					.flatmap(new GenericInternalFunction(this, 14, new object[] { matchresult }));
				}
				return result;
			}
		}
		/// <summary>
		/// The guard's second argument comes from calling z126465 rather than z126481.
		/// </summary>
		public Flowable m26472( Environment env, Globals globals)
		{
			return
			((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966)
				.apply(((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529)
					.cross(Compound.consFunc, ((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z126465)
					.apply(Compound.nil, (Flowable)null, globals)
					.cross(Compound.consFunc, Compound.nil)))))), (Flowable)null, globals)));
		}
		/// <summary>
		/// Binds z120529 to the argument unconditionally; the guard decides acceptance.
		/// </summary>
		public Flowable z126473( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe
			.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Head check against z120477, routing arguments to m26470.
		/// </summary>
		public Flowable z126471( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477))!=null)
			return m26470(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first argument with m26464 and continues over each resulting frame with
		/// continuation 13 and the remaining arguments; an empty list fails.
		/// </summary>
		public Flowable m26470( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil) {
				Flowable matches = m26464(exp.car, cframe, env, globals);
				return matches
				.flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Single-argument matcher: binds via z126467, filters via z126469.
		/// </summary>
		public Flowable m26462( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			return z126469(z126467(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Keeps the frame when the single guard value from m26466 is anything but Globals.FALSE;
		/// several values go to continuation 12.
		/// </summary>
		public Flowable z126469( Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)return KStream.theEmptyStream;
			else {
				Flowable result = null;
				result = m26466(((env)
				.adjoin((Frame)(matchresult))), globals);
				if(result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
				else if(result.isSingletonStream()) {
					if(result != Globals.FALSE)
					result = matchresult;
					else
					result = KStream.theEmptyStream;
				} else {
					result = result
					.flatmap(new GenericInternalFunction(this, 12, new object[] { matchresult }));
				}
				return result;
			}
		}
		/// <summary>
		/// Guard built from m20966, z120529 and z126465, evaluated in the adjoined environment
		/// supplied by z126469.
		/// </summary>
		public Flowable m26466( Environment env, Globals globals)
		{
			return
			((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966)
				.apply(((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529)
					.cross(Compound.consFunc, ((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z126465)
					.apply(Compound.nil, (Flowable)null, globals)
					.cross(Compound.consFunc, Compound.nil)))))), (Flowable)null, globals)));
		}
		/// <summary>
		/// Produces the frame that z126469 later adjoins to env.
		/// </summary>
		public Flowable z126467( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe
			.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Head check against m20474 before the two-argument matcher z126463.
		/// </summary>
		public Flowable m26464( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474))!=null)
			return z126463(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first of exactly two arguments to m20470 and the second to z120471; any other
		/// length fails.
		/// </summary>
		public Flowable z126463( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==2){
				cframe = cframe
				.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe
				.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Head check against z120497; arguments go to m26460.
		/// </summary>
		public Flowable z126461( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497))!=null)
			return m26460(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// One argument only; z126457 supplies the match result that z126459 filters.
		/// </summary>
		public Flowable m26460( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			return z126459(z126457(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same guard filter as the others, using m26456 and continuation 11 for multi-valued
		/// results.
		/// </summary>
		public Flowable z126459( Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)return KStream.theEmptyStream;
			else {
				Flowable result = null;
				// The adjoined environment exposes the match bindings to the guard in m26456.
				result = m26456(((env)
				.adjoin((Frame)(matchresult))), globals);
				if(result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
				else if(result.isSingletonStream()) {
					if(result != Globals.FALSE)
					result = matchresult;
					else
					result = KStream.theEmptyStream;
				} else {
					result = result
					.flatmap(new GenericInternalFunction(this, 11, new object[] { matchresult }));
				}
				return result;
			}
		}
	}
}
