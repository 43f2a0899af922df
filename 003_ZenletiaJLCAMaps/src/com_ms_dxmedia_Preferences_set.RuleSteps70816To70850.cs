/*
 * Matches s-expressions against rule patterns by building binding frames and filtering them
 * through predicates, with every outcome returned as a stream of match results. Functor checkers
 * test an expression's head symbol and pass its argument list on. List matchers bind elements into
 * a Frame. Guard methods adjoin that frame to the environment, evaluate a predicate built from
 * looked-up variables, and keep or drop the frame depending on the result. Argument lists with
 * several elements are matched one element at a time here, and the rest is handed with env and
 * globals to a tagged GenericInternalFunction through flatmap. Failure is always the shared
 * KStream.theEmptyStream, which is tested by reference.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dxmedia_Preferences_set:ClosureAtom
	{
		
		/// <summary>
		/// Succeeds only on a one-element list: it binds that element via m70848, then filters the
		/// frame through the guard in m70850. Nil, or a list of two or more elements, yields the
		/// empty stream.
		/// </summary>
		public Flowable  m70842(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m70850(m70848(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard step: a failed match passes straight through as the empty stream. Otherwise the
		/// frame is adjoined to env so the predicate in z170847 can see its bindings. An empty
		/// predicate result rejects the match, and a single FALSE also rejects it. A single
		/// non-FALSE value accepts and returns the original frame, not the predicate value. A
		/// multi-valued result is flatmapped with tag 19 and the frame captured, so each value is
		/// judged separately.
		/// </summary>
		public Flowable  m70850(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				// The cast relies on every non-empty match result reaching here being a Frame,
				// which is what the binding methods return.
				result = z170847(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else 
				{
					result = result.flatmap(new GenericInternalFunction(this, 19, new object[]{matchresult}));
				}
				return result;
			}
		}

		
		/// <summary>
		/// Looks up the function bound to m66744 and applies it to a two-element argument list. The
		/// first element is the value bound to z167125; the second is the result of calling the
		/// z170835 function with no arguments.
		/// </summary>
		public Flowable  z170847(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z170835).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		
		/// <summary>
		/// Returns the extended frame itself as the single match result. Binding never fails here;
		/// any test happens afterwards in the guard.
		/// </summary>
		public Flowable  m70848(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		
		/// <summary>
		/// Same guard shape as m70850, but the predicate is z170843 and the flatmap tag is 18.
		/// </summary>
		public Flowable  m70846(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = z170843(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else 
				{
					result = result.flatmap(new GenericInternalFunction(this, 18, new object[]{matchresult}));
				}
				return result;
			}
		}

		
		/// <summary>
		/// Applies the m66744 function to the value of m67124 and to the result of calling the
		/// z166745 function on a one-element list holding z12455.
		/// </summary>
		public Flowable  z170843(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z12455.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		
		/// <summary>
		/// Binds the candidate expression to m67124, which is the variable the z170843 and z170831
		/// predicates read.
		/// </summary>
		public Flowable  m70844(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}

		
		/// <summary>
		/// exp is reassigned to the checker's result. A null means the head does not match m66754
		/// and the match fails; otherwise the arguments after the head go to m70840.
		/// </summary>
		public Flowable  z170841(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return m70840(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument with z170829, then continues with tag 17 on the remaining
		/// arguments, env and globals for every frame that yields. An empty argument list fails.
		/// </summary>
		public Flowable  m70840(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return z170829(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}

		
		/// <summary>
		/// Binds the first element to m67124 and guards it through m70834, then continues with tag
		/// 16 on the rest. Nil fails.
		/// </summary>
		public Flowable  z170827(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return m70834(m70832(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 16, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts a one-element list only; it binds via z170837 and guards with z170839.
		/// </summary>
		public Flowable  m70830(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z170839(z170837(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard identical in shape to m70850, using m70836 as the predicate and tag 15.
		/// </summary>
		public Flowable  z170839(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = m70836(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else 
				{
					result = result.flatmap(new GenericInternalFunction(this, 15, new object[]{matchresult}));
				}
				return result;
			}
		}

		
		/// <summary>
		/// Computes the same value as z170847, applying m66744 to the z167125 binding and the
		/// z170835 call result.
		/// </summary>
		public Flowable  m70836(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z170835).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		
		/// <summary>
		/// Binds to z167125, the variable the m70836 predicate reads.
		/// </summary>
		public Flowable  z170837(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}

		
		/// <summary>
		/// Guard identical in shape to m70850, using z170831 as the predicate and tag 14.
		/// </summary>
		public Flowable  m70834(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = z170831(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else 
				{
					result = result.flatmap(new GenericInternalFunction(this, 14, new object[]{matchresult}));
				}
				return result;
			}
		}

		
		public Flowable  z170831(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z12455.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		
		public Flowable  m70832(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}

		
		/// <summary>
		/// Requires the head m66778 and hands the remaining arguments to m70828.
		/// </summary>
		public Flowable  z170829(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return m70828(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		
		/// <summary>
		/// Exact arity check: for arguments (a b) it binds z166775 to a and z166751 to b, then
		/// returns the frame. Arguments (a) or (a b c) give the empty stream.
		/// </summary>
		public Flowable  m70828(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		
		/// <summary>
		/// Requires the head z166783, then hands the arguments to z170825.
		/// </summary>
		public Flowable  m70826(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return z170825(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds and guards the first element through m70818 and m70820, then continues with tag 13
		/// on the rest. Nil fails.
		/// </summary>
		public Flowable  z170825(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return m70820(m70818(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}

		
		/// <summary>
		/// Accepts a one-element list only; it binds through m70822 and guards with m70824.
		/// </summary>
		public Flowable  m70816(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m70824(m70822(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard using z170821 as the predicate and tag 12. Failure, acceptance and multi-valued
		/// results are handled as in m70850, and an accepted match returns the frame itself.
		/// </summary>
		public Flowable  m70824(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = z170821(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else 
				{
					result = result.flatmap(new GenericInternalFunction(this, 12, new object[]{matchresult}));
				}
				return result;
			}
		}


	}
}
