/*
 * Matches the argument list of a rule head and then builds a result, working on streams of frames
 * in the Kablok evaluator. m76436 accepts an expression only if its functor passes the check
 * against m66754, and then hands the arguments on. z176423 and m76426 each bind one argument into
 * the frame (m76428 or m76432). They then filter that frame through a guard (m76430 or m76434),
 * which applies the function in m66744 to the bound variable and to a value that z166745 builds
 * from a constant. Guards with several answers resume through numbered GenericInternalFunction
 * continuations on this instance, so those numbers must stay in step with the dispatcher. z176437
 * forces two calls for their effects, then builds its value from m67124 and z167125.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
	
	#region ClassWrapper: com_ms_dxmedia_Statics_sub
	public partial class com_ms_dxmedia_Statics_sub:ClosureAtom
	{
		#region  METHODS 

		/// <summary>
		/// Looks up the function bound to m66744 and applies it to a two-element list. The list
		/// holds the current value of z167125, then the result of applying z166745 to a one-element
		/// list holding the constant m71334. z176431 has the same body, so both evaluate the same
		/// test.
		/// </summary>
		public Flowable m76444(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Extends the frame with z167125 bound to the argument expression. Binding cannot fail
		/// here, so the extended frame itself is returned as the match result.
		/// </summary>
		public Flowable z176445(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		
		/// <summary>
		/// Filters one match result through guard m76440. Empty input returns the empty stream
		/// without running the guard. The guard runs in env adjoined with the frame, so freshly
		/// bound variables are visible. A single non-FALSE answer keeps matchresult unchanged, and
		/// a single FALSE drops it. Several answers are flatmapped into continuation 39, which
		/// carries matchresult along.
		/// </summary>
		public Flowable z176443(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result = null;
			result = m76440(env.adjoin((Frame)matchresult), globals);
			if (result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if (result.isSingletonStream())
				if (result != Globals.FALSE)
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			else
				result = result.flatmap(new GenericInternalFunction(this, 39, matchresult));
			return result;
		}
		
		/// <summary>
		/// Has the same shape of test as m76444, but on variable m67124 and constant m71362.
		/// z176427 has the identical body.
		/// </summary>
		public Flowable m76440(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71362).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds m67124 to the argument expression, the counterpart of z176445 for the other
		/// variable.
		/// </summary>
		public Flowable z176441(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		
		/// <summary>
		/// Order matters here: the two forced calls run before the returned value is built, and
		/// their results are discarded, so only their effects count.
		/// </summary>
		public Flowable z176437(Environment env, Globals globals)
		{
			// Applies m66816 to the value of z166817 and forces every solution.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Applies z171483 to the value of z166775, again forcing all solutions.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Builds the result inside out. z166821 is called with no arguments and m66732 is
			// applied to its result. z166731 is then applied three times, adding m66822, z166823
			// and m76438 in that order. Finally m66766 combines that with m66768 applied to
			// z166795 of m67124 and z166795 of z167125.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m76438).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// When the functor of exp is not m66754, wfeFunctorCheckExpression returns null and the
		/// result is no matches. Otherwise the cdr, the argument list, goes to z176435.
		/// </summary>
		public Flowable m76436(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return z176435(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument with z176425 and flatmaps each frame into continuation 38
		/// with the remaining arguments. An empty argument list gives no matches.
		/// </summary>
		public Flowable z176435(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return z176425(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 38, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first argument through m76428 and filters it with guard m76430. Surviving
		/// frames go to continuation 37 together with the rest of the list. A nil list gives the
		/// empty stream.
		/// </summary>
		public Flowable z176423(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return m76430(m76428(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 37, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only a list of exactly one element, so nil or extra trailing arguments fail.
		/// That element is bound via m76432 and checked by m76434.
		/// </summary>
		public Flowable m76426(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m76434(m76432(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Works like z176443, but with guard z176431 (the z167125 test) and continuation 36.
		/// </summary>
		public Flowable m76434(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result = null;
			result = z176431(env.adjoin((Frame)matchresult), globals);
			if (result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if (result.isSingletonStream())
				if (result != Globals.FALSE)
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			else
				result = result.flatmap(new GenericInternalFunction(this, 36, matchresult));
			return result;
		}
		
		/// <summary>
		/// Tests z167125 against z166745 of m71334 through m66744.
		/// </summary>
		public Flowable z176431(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds z167125 to the sole argument on the m76426 path.
		/// </summary>
		public Flowable m76432(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		
		/// <summary>
		/// Filter for the z176423 path, using guard z176427 and continuation 35 when the guard has
		/// several answers.
		/// </summary>
		public Flowable m76430(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result = null;
			result = z176427(env.adjoin((Frame)matchresult), globals);
			if (result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if (result.isSingletonStream())
				if (result != Globals.FALSE)
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			else
				result = result.flatmap(new GenericInternalFunction(this, 35, matchresult));
			return result;
		}
		
		/// <summary>
		/// Tests m67124 against z166745 of m71362 through m66744.
		/// </summary>
		public Flowable z176427(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71362).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion
	}
	#endregion
}
