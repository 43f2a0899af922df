/*
 * Matches an argument list against a pattern of positions and yields a stream of binding frames,
 * one per successful match. The entry point checks the outer functor and hands its arguments to a
 * chain of matchers. Each matcher binds one argument into the frame, then evaluates a guard call
 * in the environment extended by that frame. Each guard calls the same looked-up function with the
 * bound value plus a value computed by another looked-up function. Failure at any step returns the
 * shared KStream.theEmptyStream, which callers test by reference.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	
	public partial class com_ms_dll_DllLib_write2 : ClosureAtom
	{
		/// <summary>
		/// Succeeds only when wfeFunctorCheckExpression accepts exp for functor z164561; the cdr
		/// (the arguments) of the compound it returns goes to z166227, otherwise no frames result.
		/// </summary>
		public Flowable m66228(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp _est0;
			if((_est0 = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null)
				return z166227(((Compound)_est0).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument with m66212, then passes each resulting frame to the
		/// GenericInternalFunction with selector 5, which carries the remaining arguments exp.cdr.
		/// An empty argument list yields no match.
		/// </summary>
		public Flowable z166227(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil))
				return m66212(exp.car, cframe, env, globals).flatmap(
				new GenericInternalFunction(this, 5, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the head argument to z164557 through z166215 and keeps the frame only if the
		/// z166217 guard passes. It then continues on the tail with selector 4.
		/// </summary>
		public Flowable m66210(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil))
				return z166217(z166215(exp.car, cframe, env, globals), env, globals).flatmap(
				new GenericInternalFunction(this, 4, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same shape as m66210, but it binds m64558, uses the m66222 guard and continues with
		/// selector 3.
		/// </summary>
		public Flowable z166213(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil))
				return m66222(m66220(exp.car, cframe, env, globals), env, globals).flatmap(
				new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only when exactly one argument remains: for the list (a), a is bound to z164703
		/// and then the guard is tested. A list of zero or two elements yields no match.
		/// </summary>
		public Flowable m66218(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil) && exp.cdr == Compound.nil)
				return m66226(m66224(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty guard result, or a single result that is Globals.FALSE, rejects the frame. Any
		/// other single result returns matchresult unchanged. A result with more than one element
		/// is flat-mapped through selector 2 together with the frame.
		/// </summary>
		public Flowable m66226(Flowable matchresult, Environment env, Globals globals)
		{
			// A frame that has already failed skips guard evaluation.
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result=null;
				// The frame is adjoined to env so the guard can read the variable bound by m66224;
				// the cast relies on a non-empty match result being a Frame.
				result = z166223(env.adjoin((Frame)matchresult), globals);
				if(result == KStream.theEmptyStream)
					result=KStream.theEmptyStream;
				else if(result.isSingletonStream())
					if(result != Globals.FALSE)
						result=matchresult;
					else
						result=KStream.theEmptyStream;
				else
					result=result.flatmap(
					new GenericInternalFunction(this, 2, matchresult));
				return result;
			}
		}
		
		/// <summary>
		/// Looks up function z164689 and applies it to a two-element list built with cross and
		/// consFunc: the value bound to z164703, and the result of calling the function bound to
		/// m64788 with no arguments.
		/// </summary>
		public Flowable z166223(Environment env, Globals globals)=> env.lookupVariable(
		pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(
		pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(
		Compound.consFunc, env.lookupVariable(
		pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64788).apply(Compound.nil, null, globals).cross(
		Compound.consFunc, Compound.nil)), null, globals);
		/// <summary>
		/// Binding cannot reject, so the returned frame is non-empty and the guard alone decides
		/// the match.
		/// </summary>
		public Flowable m66224(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=
				cframe.addBinding(
				new Binding(
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703,
				(Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Uses the same decision rules as m66226, with selector 1 for guard results that hold more
		/// than one element.
		/// </summary>
		public Flowable m66222(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result=null;
				result = z166219(env.adjoin((Frame)matchresult), globals);
				if(result == KStream.theEmptyStream)
					result=KStream.theEmptyStream;
				else if(result.isSingletonStream())
					if(result != Globals.FALSE)
						result=matchresult;
					else
						result=KStream.theEmptyStream;
				else
					result=result.flatmap(
					new GenericInternalFunction(this, 1, matchresult));
				return result;
			}
		}
		
		/// <summary>
		/// Calls z164689 with the value bound to m64558 and the result of a zero-argument call to
		/// the function bound to z164697.
		/// </summary>
		public Flowable z166219(Environment env, Globals globals)=> env.lookupVariable(
		pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(
		pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(
		Compound.consFunc, env.lookupVariable(
		pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(
		Compound.consFunc, Compound.nil)), null, globals);
		public Flowable m66220(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=
				cframe.addBinding(
				new Binding(
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558,
				(Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Uses the same rules for the z164557 position, with selector 0.
		/// </summary>
		public Flowable z166217(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result=null;
				result = m66214(env.adjoin((Frame)matchresult), globals);
				if(result == KStream.theEmptyStream)
					result=KStream.theEmptyStream;
				else if(result.isSingletonStream())
					if(result != Globals.FALSE)
						result=matchresult;
					else
						result=KStream.theEmptyStream;
				else
					result=result.flatmap(
					new GenericInternalFunction(this, 0, matchresult));
				return result;
			}
		}
		
		/// <summary>
		/// Here the second argument comes from applying the function bound to m65018 to a
		/// one-element list holding xxxxx.z14487, not from a zero-argument call.
		/// </summary>
		public Flowable m66214(Environment env, Globals globals)=> env.lookupVariable(
		pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(
		pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(
		Compound.consFunc, env.lookupVariable(
		pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m65018).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z14487).cross(
		Compound.consFunc, Compound.nil), null, globals).cross(
		Compound.consFunc, Compound.nil)), null, globals);
		public Flowable z166215(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=
				cframe.addBinding(
				new Binding(
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557,
				(Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// The argument must itself be a compound with functor m64576; z166211 then destructures
		/// its arguments.
		/// </summary>
		public Flowable m66212(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp _est1;
			if((_est1 = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null)
				return z166211(((Compound)_est1).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable z166211(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two sub-arguments are required: for a compound with sub-arguments x and y,
			// the frame gains z164573 = x and m64556 = y. One or three sub-arguments yield no
			// match.
			if(exp.Length() == 2)
			{
				cframe=
					cframe.addBinding(
					new Binding(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573,
					(Flowable)exp.car));
				// Moves from the first sub-argument to the second before binding it.
				exp = exp.cdr;
				cframe=
					cframe.addBinding(
					new Binding(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556,
					(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
