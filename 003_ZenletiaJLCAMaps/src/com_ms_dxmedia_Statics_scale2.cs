/*
 * Implements a closure that dispatches on the shape of its argument. apply binds the call's
 * arguments under z166705, starting from the closure's own env, and m75740 then tries five clauses
 * in a fixed order against the head of that binding; the first clause whose matcher returns
 * something other than theEmptyStream wins. Each matcher checks a functor and an argument count
 * and binds parts of the head into a Frame under names such as z166775, z166751 and z166743. For
 * the first four clauses, a guard built on m66744 is then evaluated in the environment extended by
 * that frame. Guard results that are multi-element streams are filtered lazily through flatmap
 * continuations that re-enter call with an integer label and a state array, so each label given to
 * GenericInternalFunction must match its case in call. If no clause matches, Globals.FALSE is
 * returned.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.JLCA.Maps;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure whose behaviour is fixed by the clause methods below; the captured environment goes
	/// to the base class, and apply reads it back as this.env when it binds the arguments.
	/// </summary>
	public class com_ms_dxmedia_Statics_scale2 : ClosureAtom
	{
		public com_ms_dxmedia_Statics_scale2 ( Environment env ) : base ( env )
		{
			
		}
		
		/// <summary>
		/// Only args is used; exp is ignored. The environment produced by the pattern match is
		/// handed unchanged to m75740, so the value bound to z166705 there is what every clause
		/// inspects.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, this.env);
			return m75740 (env, globals);
		}
		
		public Flowable m75740 (Environment env, Globals globals)
		{
			// Clauses are matched against the head of the bound value, not against the whole
			// argument list.
			Sexp head = env.lookupVariable (
			            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead ();
			Flowable resultClause0 = null;
			// All matchers start from this same empty frame. Each returns either theEmptyStream
			// for no match or a result whose head is the Frame of bindings.
			Frame cframe = PairFrame.nil;
			// Clause 1 needs functor m66754, a first argument with functor m66778 and exactly two
			// elements, and exactly one further argument, and it is guarded by m75744. Only the
			// first solution's frame is used.
			if (((resultClause0 = z175749 (head, cframe, env, globals)) 
			            != KStream.theEmptyStream))
			{
				// Adjoining the frame makes z166775 and z166743 visible to m75750 through
				// env.lookupVariable.
				env = env.adjoin (
				            (Frame) resultClause0.getHead ());
				
				return m75750 (env, globals);
			}
			else if (((resultClause0 = z175757 (head, cframe, env, globals)) 
			            != KStream.theEmptyStream))
			{
				env = env.adjoin (
				            (Frame) resultClause0.getHead ());
				
				return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply (Compound.nil, null, 
					globals);
			}
			else if (((resultClause0 = m75766 (head, cframe, env, globals)) 
			            != KStream.theEmptyStream))
			{
				env = env.adjoin (
				            (Frame) resultClause0.getHead ());
				
				return z175767 (env, globals);
			}
			else if (((resultClause0 = m75774 (head, cframe, env, globals)) 
			            != KStream.theEmptyStream))
			{
				env = env.adjoin (
				            (Frame) resultClause0.getHead ());
				
				return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply (Compound.nil, null, 
					globals);
			}
			else if (((resultClause0 = z175775 (head, PairFrame.nil, env, globals)) 
			            != KStream.theEmptyStream))
			{
				env = env.adjoin (
				            (Frame) resultClause0.getHead ());
				
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		
		/// <summary>
		/// Matcher for the last clause; it performs no checks and adds no bindings.
		/// </summary>
		public Flowable z175775 (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Matcher for clause 4. wfeFunctorCheckExpression gives back the expression when its
		/// functor is z166783 and null otherwise, and the arguments (the cdr) are examined only in
		/// the first case.
		/// </summary>
		public Flowable m75774 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (((exp = WfeHelper.wfeFunctorCheckExpression (exp, 
			            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) 
			            != null))
				return z175773 (((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument. For (z166783 x), x is bound to z166743 and the guard is
		/// run; with zero, two or more arguments the match fails with theEmptyStream.
		/// </summary>
		public Flowable z175773 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return m75772 (m75770 (exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		
		
		
		/// <summary>
		/// Turns a guard result into a match result. A single value other than Globals.FALSE gives
		/// back the frame itself, and a single FALSE gives theEmptyStream. A longer stream is
		/// flatmapped through label 5 of call, which keeps the frame once for each non-FALSE
		/// element, so the clause can succeed once per true solution.
		/// </summary>
		public Flowable m75772 (Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				
				// The guard runs in env extended by the candidate frame, so it can look up
				// z166743.
				result = z175769 (env.adjoin ((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream ())
				{
					
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap (new GenericInternalFunction (this, 5, new object[]{matchresult}));
				return result;
			}
		}
		
		/// <summary>
		/// Guard for clause 4. It calls the value bound to m66744 with two arguments: the bound
		/// z166743 and the result of calling z167177 with no arguments. The chain of cross with
		/// Compound.consFunc, ending in Compound.nil, assembles that argument list.
		/// </summary>
		public Flowable z175769 (Environment env, Globals globals)
		{
			
			return  env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross (
				Compound.consFunc, 
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).
			     apply (Compound.nil, null, 
					globals).cross (
				Compound.consFunc, 
			Compound.nil
			)
			), null, 
					globals);
		}
		
		
		
		/// <summary>
		/// Binds the whole argument without any check, so this step cannot fail; any rejection
		/// comes from the guard.
		/// </summary>
		public Flowable m75770 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, ((Flowable) exp)));
			
			
			
			
			return cframe;
		}
		/// <summary>
		/// Body of clause 3. The first two calls are forced with forceAllSolutions and their
		/// results dropped, so they run fully, and in this order, before the returned expression is
		/// built: m66816 on the value of z166817, then z171483 on the z166775 bound by the matcher.
		/// </summary>
		public Flowable z175767 (Environment env, Globals globals)
		{
			

			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross (
				Compound.consFunc, 
			Compound.nil
			)
			, null, 
					globals).
			     forceAllSolutions ();

			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross (
				Compound.consFunc, 
			Compound.nil
			)
			, null, 
					globals).
			     forceAllSolutions ();
			// The result is m66766 applied to two arguments. The first is built inside out: m66732
			// on the result of calling z166821, then z166731 three times, with the constants
			// m66822, z166823 and m75768 in turn as second argument. The second is m66768 applied
			// to z166795 of the matched z166743.
			return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).
			     apply (Compound.nil, null, 
					globals).cross (
				Compound.consFunc, 
			Compound.nil
			), null, 
					globals).cross (
				Compound.consFunc, 
					     pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross (
				Compound.consFunc, 
			Compound.nil
			
			)
			
			), null, 
					globals).cross (
				Compound.consFunc, 
					     pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross (
				Compound.consFunc, 
			Compound.nil
			
			)
			
			), null, 
					globals).cross (
				Compound.consFunc, 
					     pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m75768.cross (
				Compound.consFunc, 
			Compound.nil
			
			)
			
			), null, 
					globals).cross (
				Compound.consFunc, 
				env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross (
				Compound.consFunc, 
			Compound.nil
			)
			, null, 
					globals).cross (
				Compound.consFunc, 
			Compound.nil
			
			), null, 
					globals).cross (
				Compound.consFunc, 
			Compound.nil
			
			)
			), null, 
					globals);
		}
		/// <summary>
		/// Matcher for clause 3. It has the same structure as z175749; only the guard reached
		/// later, z175761, differs.
		/// </summary>
		public Flowable m75766 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (((exp = WfeHelper.wfeFunctorCheckExpression (exp, 
			            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) 
			            != null))
				return z175765 (((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first argument through m75760. For each resulting frame it continues through
		/// label 4 of call into m75758 with the remaining arguments. The state array holds exp.cdr,
		/// env and globals in the order that call casts them. An empty argument list fails.
		/// </summary>
		public Flowable z175765 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return m75760 (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 4, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one argument must remain after the first. For example, (m66754 (m66778 a b) c)
		/// leaves (c), and c is bound to z166743; (m66754 (m66778 a b)) or a longer tail fails.
		/// </summary>
		public Flowable m75758 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return m75764 (m75762 (exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// Applies the same guard filtering as m75772, using label 3 for multi-valued guard
		/// results.
		/// </summary>
		public Flowable m75764 (Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				
				result = z175761 (env.adjoin ((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream ())
				{
					
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap (new GenericInternalFunction (this, 3, new object[]{matchresult}));
				return result;
			}
		}
		
		/// <summary>
		/// Guard for clause 3; it builds the same expression as z175769.
		/// </summary>
		public Flowable z175761 (Environment env, Globals globals)
		{
			
			return  env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross (
				Compound.consFunc, 
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).
			     apply (Compound.nil, null, 
					globals).cross (
				Compound.consFunc, 
			Compound.nil
			)
			), null, 
					globals);
		}
		
		
		
		/// <summary>
		/// Binds the remaining argument under z166743 without any check.
		/// </summary>
		public Flowable m75762 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, ((Flowable) exp)));
			
			
			
			
			return cframe;
		}
		/// <summary>
		/// First-argument matcher for clause 3; it requires functor m66778.
		/// </summary>
		public Flowable m75760 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (((exp = WfeHelper.wfeFunctorCheckExpression (exp, 
			            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) 
			            != null))
				return z175759 (((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments. For (m66778 a b) the cdr is (a b), so a is bound to
		/// z166775 and b to z166751; one or three arguments give theEmptyStream.
		/// </summary>
		public Flowable z175759 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp.Length () == 2)
			{
				
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, ((Flowable) exp.car)));
				exp = (Compound) exp.cdr;
				
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, ((Flowable) exp.car)));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matcher for clause 2; it requires functor z166783.
		/// </summary>
		public Flowable z175757 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (((exp = WfeHelper.wfeFunctorCheckExpression (exp, 
			            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) 
			            != null))
				return m75756 (((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument and hands its binding to the guard filter z175755.
		/// </summary>
		public Flowable m75756 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return z175755 (z175753 (exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// Applies the same guard filtering as m75772, using label 2 for multi-valued guard
		/// results.
		/// </summary>
		public Flowable z175755 (Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				
				result = m75752 (env.adjoin ((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream ())
				{
					
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap (new GenericInternalFunction (this, 2, new object[]{matchresult}));
				return result;
			}
		}
		
		/// <summary>
		/// Guard for clause 2. It calls m66744 with the bound z166743 and with z166745 applied to
		/// the constant m67160, the same expression as m75744.
		/// </summary>
		public Flowable m75752 (Environment env, Globals globals)
		{
			
			return  env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross (
				Compound.consFunc, 
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).
			     apply (
		pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160
		.cross (
				Compound.consFunc, 
			Compound.nil
			), null, 
					globals).cross (
				Compound.consFunc, 
			Compound.nil
			)
			), null, 
					globals);
		}
		
		
		/// <summary>
		/// Binds the single argument under z166743 without any check.
		/// </summary>
		public Flowable z175753 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, ((Flowable) exp)));
			
			
			
			
			return cframe;
		}
		/// <summary>
		/// Body of clause 1. It has the same three steps in the same order as z175767, except that
		/// the third z166731 call takes the constant z175751 instead of m75768.
		/// </summary>
		public Flowable m75750 (Environment env, Globals globals)
		{
			

			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross (
				Compound.consFunc, 
			Compound.nil
			)
			, null, 
					globals).
			     forceAllSolutions ();

			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross (
				Compound.consFunc, 
			Compound.nil
			)
			, null, 
					globals).
			     forceAllSolutions ();
			return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).
			     apply (Compound.nil, null, 
					globals).cross (
				Compound.consFunc, 
			Compound.nil
			), null, 
					globals).cross (
				Compound.consFunc, 
					     pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross (
				Compound.consFunc, 
			Compound.nil
			
			)
			
			), null, 
					globals).cross (
				Compound.consFunc, 
					     pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross (
				Compound.consFunc, 
			Compound.nil
			
			)
			
			), null, 
					globals).cross (
				Compound.consFunc, 
					     pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z175751.cross (
				Compound.consFunc, 
			Compound.nil
			
			)
			
			), null, 
					globals).cross (
				Compound.consFunc, 
				env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross (
				Compound.consFunc, 
			Compound.nil
			)
			, null, 
					globals).cross (
				Compound.consFunc, 
			Compound.nil
			
			), null, 
					globals).cross (
				Compound.consFunc, 
			Compound.nil
			
			)
			), null, 
					globals);
		}
		/// <summary>
		/// Matcher for clause 1. It requires functor m66754, matches the first argument through
		/// z175743, and then, for each frame, matches the rest through label 1 of call into
		/// z175741.
		/// </summary>
		public Flowable z175749 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (((exp = WfeHelper.wfeFunctorCheckExpression (exp, 
			            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) 
			            != null))
				return m75748 (((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list fails; otherwise the remaining arguments, env and globals travel
		/// in state to label 1 of call.
		/// </summary>
		public Flowable m75748 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return z175743 (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 1, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one argument must remain after the first; it is bound to z166743 and passed to
		/// the guard filter z175747.
		/// </summary>
		public Flowable z175741 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return z175747 (z175745 (exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// Applies the same guard filtering as m75772, using label 0 for multi-valued guard
		/// results.
		/// </summary>
		public Flowable z175747 (Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				
				result = m75744 (env.adjoin ((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream ())
				{
					
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap (new GenericInternalFunction (this, 0, new object[]{matchresult}));
				return result;
			}
		}
		
		/// <summary>
		/// Guard for clause 1; it builds the same expression as m75752.
		/// </summary>
		public Flowable m75744 (Environment env, Globals globals)
		{
			
			return  env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).
			     apply 
(
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross (
				Compound.consFunc, 
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).
			     apply (
		pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160
		.cross (
				Compound.consFunc, 
			Compound.nil
			), null, 
					globals).cross (
				Compound.consFunc, 
			Compound.nil
			)
			), null, 
					globals);
		}
		
		
		/// <summary>
		/// Binds the remaining argument under z166743 without any check.
		/// </summary>
		public Flowable z175745 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, ((Flowable) exp)));
			
			
			
			
			return cframe;
		}
		/// <summary>
		/// First-argument matcher for clause 1; it requires functor m66778.
		/// </summary>
		public Flowable z175743 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (((exp = WfeHelper.wfeFunctorCheckExpression (exp, 
			            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) 
			            != null))
				return m75742 (((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same two-element rule as z175759: the first element is bound to z166775 and the second
		/// to z166751, and any other length fails.
		/// </summary>
		public Flowable m75742 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp.Length () == 2)
			{
				
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, ((Flowable) exp.car)));
				exp = (Compound) exp.cdr;
				
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, ((Flowable) exp.car)));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation dispatcher for every flatmap in this class. Labels 0, 2, 3 and 5 come from
		/// the four guard filters: state[0] is the candidate frame, returned when the guard element
		/// arg is not Globals.FALSE. Labels 1 and 4 resume matching for clause 1 and clause 3: arg
		/// is a frame from the first-argument matcher, and state holds the remaining arguments, the
		/// environment and globals. An unknown label returns null.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{			
			Flowable result = null;
			switch(label)
			{
				
				case 0:
					if(arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 1:
					result = z175741 ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 2:
					if(arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 3:
					if(arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 4:
					result = m75758 ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 5:
					if(arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				default:break;
			}
			return result;
		}
	}
}
