/*
 * Matches s-expression patterns and yields streams of binding frames, where the empty stream means
 * no match. The functor-check entry points (m65308, z165287, m65284) accept an expression with the
 * expected head and pass its argument list on. The list walkers (z165307, z165285, m65288,
 * z165293) match the first element and hand the rest, env and globals to a GenericInternalFunction
 * continuation through flatmap. In z165285, m65288, z165293 and m65298 the element matcher binds
 * the element, and a paired filter keeps the frame only if a predicate, evaluated with that frame
 * adjoined to env, is not Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{

	public partial class com_ms_dll_DllLib_copy:ClosureAtom
	{
		/// <summary>
		/// Builds a two-element list with consFunc: the value of z164557, then the result of
		/// applying z164697 to an empty list. It applies z164689's value to that list, which is the
		/// same call z165289 makes.
		/// </summary>
		public Flowable m65310(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply((Compound)Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Always succeeds: the returned frame is cframe plus a binding of z164557 to the whole
		/// expression.
		/// </summary>
		public Flowable z165311(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, (Flowable) exp));
				return (Flowable) cframe;
			}
		}
		
		/// <summary>
		/// If wfeFunctorCheckExpression gives null, the head did not match and the result is the
		/// empty stream. Otherwise the arguments (the cdr) go to z165307.
		/// </summary>
		public Flowable m65308(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null))
				return z165307(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty argument list yields the empty stream. A non-empty list needs at least one
		/// element that z165287 accepts before anything is produced.
		/// </summary>
		public Flowable z165307(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != (Compound)Compound.nil)
			{
				// The first element must itself be a two-argument form with the m64576 head.
				// z165287 returns either a frame or the empty stream.
				Flowable obj997 = z165287(exp.car, cframe, env, globals);
				Object[] objArray979 = new Object[3] { exp.cdr, env, globals };
				// Continuation 202 receives each frame from obj997, together with the unmatched
				// tail and the env and globals used for it.
				return obj997.flatmap(new GenericInternalFunction(this, 202, objArray979));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Each step binds the head element to z164557, filters it with m65292, and defers the tail
		/// to continuation 201.
		/// </summary>
		public Flowable z165285(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != (Compound)Compound.nil)
			{
				// Binding happens first and filtering second, because the predicate reads z164557
				// from the frame that m65292 adjoins to env.
				Flowable obj996 = m65292(m65290(exp.car, cframe, env, globals), env, globals);
				Object[] objArray978 = new Object[3] { exp.cdr, env, globals };
				return obj996.flatmap(new GenericInternalFunction(this, 201, objArray978));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same walk as z165285, but it binds m64558 and filters with z165297. The tail is deferred
		/// to continuation 200.
		/// </summary>
		public Flowable m65288(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != (Compound)Compound.nil)
			{
				// z165295 always returns a frame, so whether the element is kept depends only on
				// z165297's predicate.
				Flowable obj995 = z165297(z165295(exp.car, cframe, env, globals), env, globals);
				Object[] objArray977 = new Object[3] { exp.cdr, env, globals };
				return obj995.flatmap(new GenericInternalFunction(this, 200, objArray977));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same walk, binding z164703, filtering with m65302, and deferring the tail to
		/// continuation 199.
		/// </summary>
		public Flowable z165293(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != (Compound)Compound.nil)
			{
				Flowable obj994 = m65302(m65300(exp.car, cframe, env, globals), env, globals);
				Object[] objArray976 = new Object[3] { exp.cdr, env, globals };
				return obj994.flatmap(new GenericInternalFunction(this, 199, objArray976));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only a one-element list. For example, (x) is matched, while () and (x y) give
		/// the empty stream.
		/// </summary>
		public Flowable m65298(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The nil check comes before exp.cdr is read, so an empty list never touches cdr.
			if ((exp != (Compound)Compound.nil) && (exp.cdr == (Compound)Compound.nil))
				return m65306(m65304(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Filters a candidate frame. A match that already failed stays empty, and otherwise the
		/// frame survives only if the predicate z165303 allows it.
		/// </summary>
		public Flowable m65306(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == (Flowable)KStream.theEmptyStream)
				return (Flowable)KStream.theEmptyStream;
			else
			{
				Flowable aux1 = null;
				// Adjoining the frame to env makes the new binding of m64708 visible to the
				// lookups inside z165303.
				aux1 = z165303(env.adjoin((Frame)matchresult), globals);
				if (aux1 == (Flowable)KStream.theEmptyStream)
					aux1 = (Flowable)KStream.theEmptyStream;
				else if (aux1.isSingletonStream())
				{
					// With a single result, any value other than Globals.FALSE counts as success,
					// and the original frame is returned rather than the predicate's value.
					if (aux1 != (Flowable)Globals.FALSE)
						aux1 = matchresult;
					else
						aux1 = (Flowable)KStream.theEmptyStream;
				}
				else
				{
					Flowable obj993 = aux1;
					Object[] objArray975 = new Object[1] { matchresult };
					// When the predicate yields several results, continuation 198 gets matchresult
					// so it can return the frame for each result.
					aux1 = obj993.flatmap(new GenericInternalFunction(this, 198, objArray975));
				}
				return (Flowable)aux1;
			}
		}
		
		/// <summary>
		/// The predicate for m65306. It passes m64708's value and z164697's result on an empty list
		/// to z164689's value.
		/// </summary>
		public Flowable z165303(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply((Compound)Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
		
		public Flowable m65304(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, (Flowable) exp));
				return (Flowable) cframe;
			}
		}
		
		/// <summary>
		/// The same filter scheme as m65306, driven by z165299 and using continuation 197 for
		/// results with several values.
		/// </summary>
		public Flowable m65302(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == (Flowable)KStream.theEmptyStream)
				return (Flowable)KStream.theEmptyStream;
			else
			{
				Flowable aux2 = null;
				aux2 = z165299(env.adjoin((Frame)matchresult), globals);
				if (aux2 == (Flowable)KStream.theEmptyStream)
					aux2 = (Flowable)KStream.theEmptyStream;
				else if (aux2.isSingletonStream())
				{
					if (aux2 != (Flowable)Globals.FALSE)
						aux2 = matchresult;
					else
						aux2 = (Flowable)KStream.theEmptyStream;
				}
				else
				{
					Flowable obj992 = aux2;
					Object[] objArray974 = new Object[1] { matchresult };
					aux2 = obj992.flatmap(new GenericInternalFunction(this, 197, objArray974));
				}
				return (Flowable)aux2;
			}
		}
		
		/// <summary>
		/// The predicate for m65302. It has the same shape as z165303, but the first list element
		/// is z164703's value.
		/// </summary>
		public Flowable z165299(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply((Compound)Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
		
		public Flowable m65300(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, (Flowable) exp));
				return (Flowable) cframe;
			}
		}
		
		/// <summary>
		/// The same filter scheme, driven by m65294 and using continuation 196.
		/// </summary>
		public Flowable z165297(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == (Flowable)KStream.theEmptyStream)
				return (Flowable)KStream.theEmptyStream;
			else
			{
				Flowable aux3 = null;
				aux3 = m65294(env.adjoin((Frame)matchresult), globals);
				if (aux3 == (Flowable)KStream.theEmptyStream)
					aux3 = (Flowable)KStream.theEmptyStream;
				else if (aux3.isSingletonStream())
				{
					if (aux3 != (Flowable)Globals.FALSE)
						aux3 = matchresult;
					else
						aux3 = (Flowable)KStream.theEmptyStream;
				}
				else
				{
					Flowable obj991 = aux3;
					Object[] objArray973 = new Object[1] { matchresult };
					aux3 = obj991.flatmap(new GenericInternalFunction(this, 196, objArray973));
				}
				return (Flowable)aux3;
			}
		}
		
		public Flowable m65294(Environment env, Globals globals)
		{
			// Its second element is built differently from the other predicates. m64690 is applied
			// to a list made of z164925's result on an empty list, followed by xxxxx.m392.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64690).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164925).apply((Compound)Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m392).cross((InternalFunction) Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Always succeeds and binds m64558 to the element, which m65294 later reads.
		/// </summary>
		public Flowable z165295(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, (Flowable) exp));
				return (Flowable) cframe;
			}
		}
		
		/// <summary>
		/// The same filter scheme, driven by z165289 and using continuation 195.
		/// </summary>
		public Flowable m65292(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == (Flowable)KStream.theEmptyStream)
				return (Flowable)KStream.theEmptyStream;
			else
			{
				Flowable aux4 = null;
				aux4 = z165289(env.adjoin((Frame)matchresult), globals);
				if (aux4 == (Flowable)KStream.theEmptyStream)
					aux4 = (Flowable)KStream.theEmptyStream;
				else if (aux4.isSingletonStream())
				{
					if (aux4 != (Flowable)Globals.FALSE)
						aux4 = matchresult;
					else
						aux4 = (Flowable)KStream.theEmptyStream;
				}
				else
				{
					Flowable obj990 = aux4;
					Object[] objArray972 = new Object[1] { matchresult };
					aux4 = obj990.flatmap(new GenericInternalFunction(this, 195, objArray972));
				}
				return (Flowable)aux4;
			}
		}
		
		public Flowable z165289(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply((Compound)Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Always succeeds and binds z164557 to the element, which z165289 later reads.
		/// </summary>
		public Flowable m65290(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, (Flowable) exp));
				return (Flowable) cframe;
			}
		}
		
		/// <summary>
		/// Matches a form whose head is m64576 and hands its arguments to m65286. Any other head
		/// yields the empty stream.
		/// </summary>
		public Flowable z165287(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null))
				return m65286(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable m65286(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are needed. For example, (a b) binds z164573 to a and m64556
			// to b, while one or three arguments give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, (Flowable) exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, (Flowable) exp.car));
				exp = (Compound)exp.cdr;
				return (Flowable) cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry point for forms with the z164583 head. Their argument list is handed to z165283.
		/// </summary>
		public Flowable m65284(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null))
				return z165283(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
	}
} //end of namespace Zenletia.JLCA.Maps
