/*
 * Pattern-matching steps for a rule: functor checks on an expression, binding of argument elements
 * into a Frame, and guard tests that filter matched frames. Matchers such as m66364, z166353 and
 * m66350 check an expression's functor through WfeHelper and pass its argument list to list
 * matchers. A list matcher handles the first element and hands the rest to a
 * GenericInternalFunction continuation chosen by an integer index. Binders add one Binding to the
 * frame and return it; guard filters then evaluate a guard in the environment extended with that
 * frame and drop the frame when the guard yields FALSE. The empty stream marks a failed match and
 * is passed straight through.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dll_DllLib_write2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Guard filter: keeps matchresult only if guard m66370 holds under its bindings. For
		/// example, a frame binding m64558 to an element passes through unchanged when m66370
		/// yields a single non-FALSE value, and becomes the empty stream when it yields FALSE.
		/// </summary>
		public Flowable z166373(Flowable matchresult, Environment env, Globals globals)
		{
			// A failed earlier step arrives as the shared empty stream and is returned as is, so
			// the cast to Frame below only sees real frames.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Flowable matcheval;
				// The guard is evaluated in env with the match frame adjoined, so it can read the
				// variables the binder just added.
				matcheval = m66370(env.adjoin((Frame)matchresult), globals);
				if (matcheval == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// An empty guard result counts as failure, like FALSE.
					matcheval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A single value can be tested directly against FALSE; only the FALSE constant
					// rejects, so any other single value keeps the frame.
					if (matcheval.isSingletonStream())
					{
						if (matcheval != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							matcheval = matchresult;
						}
						else
						{
							matcheval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						// A guard yielding several values is handed to flatmap; continuation 49
						// carries matchresult so each value can be judged against the same frame.
						matcheval = matcheval.flatmap(new GenericInternalFunction(this, 49, new Object[] { matchresult}));
					}
				}
				return matcheval;
			}
		}
		/// <summary>
		/// Builds a two-element argument list with cons, the value of m64558 followed by the result
		/// of calling m64742 with no arguments, and applies the function bound to z164689 to it.
		/// </summary>
		public Flowable m66370(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64742).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds m64558 to the matched element; m66370 reads that variable, so this binding must be
		/// added before the z166373 filter runs.
		/// </summary>
		public Flowable z166371(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, ((Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// Same filter shape as z166373, using guard m66366 and continuation index 48.
		/// </summary>
		public Flowable z166369(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Flowable matcheval;
				matcheval = m66366(env.adjoin((Frame)matchresult), globals);
				if (matcheval == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					matcheval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (matcheval.isSingletonStream())
					{
						if (matcheval != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							matcheval = matchresult;
						}
						else
						{
							matcheval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						matcheval = matcheval.flatmap(new GenericInternalFunction(this, 48, new Object[] { matchresult}));
					}
				}
				return matcheval;
			}
		}
		/// <summary>
		/// Same shape as m66370 but with z164557 as the first argument and the result of calling
		/// z164697 as the second.
		/// </summary>
		public Flowable m66366(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds z164557, the variable m66366 reads, to the matched element.
		/// </summary>
		public Flowable z166367(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, ((Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// Succeeds only when exp has functor z164561; its argument list then goes to z166363,
		/// otherwise the match fails with the empty stream.
		/// </summary>
		public Flowable m66364(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null)
			{
				return z166363(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first element with z166353 and continues with the remaining elements through
		/// continuation 47. An empty argument list fails rather than matching trivially.
		/// </summary>
		public Flowable z166363(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The rest of the list, env and globals are captured so that continuation 47
				// receives them for each frame the first element produced.
				return z166353(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 47, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first element to z164557 via m66356, filters it with guard m66358, and passes
		/// the rest of the list to continuation 46; an empty list fails.
		/// </summary>
		public Flowable z166351(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return m66358(m66356(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 46, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a list of exactly one element: (a) is bound to m64558 and checked by guard
		/// m66362, while () or (a b) yield the empty stream.
		/// </summary>
		public Flowable m66354(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m66362(m66360(exp.car, cframe, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for m66354, with guard z166359 and continuation index 45; it follows the
		/// same empty, singleton and multi-value cases as z166373.
		/// </summary>
		public Flowable m66362(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Flowable matcheval;
				matcheval = z166359(env.adjoin((Frame)matchresult), globals);
				if (matcheval == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					matcheval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (matcheval.isSingletonStream())
					{
						if (matcheval != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							matcheval = matchresult;
						}
						else
						{
							matcheval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						matcheval = matcheval.flatmap(new GenericInternalFunction(this, 45, new Object[] { matchresult}));
					}
				}
				return matcheval;
			}
		}
		/// <summary>
		/// Same guard expression as m66370: z164689 applied to the value of m64558 and the result
		/// of calling m64742.
		/// </summary>
		public Flowable z166359(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64742).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds m64558 for guard z166359.
		/// </summary>
		public Flowable m66360(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, ((Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// Guard filter for z166351, with guard z166355 and continuation index 44.
		/// </summary>
		public Flowable m66358(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Flowable matcheval;
				matcheval = z166355(env.adjoin((Frame)matchresult), globals);
				if (matcheval == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					matcheval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (matcheval.isSingletonStream())
					{
						if (matcheval != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							matcheval = matchresult;
						}
						else
						{
							matcheval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						matcheval = matcheval.flatmap(new GenericInternalFunction(this, 44, new Object[] { matchresult}));
					}
				}
				return matcheval;
			}
		}
		/// <summary>
		/// Same guard expression as m66366, reading z164557 and calling z164697.
		/// </summary>
		public Flowable z166355(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds z164557 for guard z166355.
		/// </summary>
		public Flowable m66356(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, ((Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// Matches an element whose functor is m64576 and hands its arguments to m66352.
		/// </summary>
		public Flowable z166353(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null)
			{
				return m66352(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments. For (x y), z164573 is bound to x and m64556 to y; any
		/// other count fails with the empty stream.
		/// </summary>
		public Flowable m66352(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				// Bindings are added in argument order, each addBinding returning the frame that
				// the next one extends.
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, ((Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, ((Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when exp has functor z164583, passing its argument list to z166349.
		/// </summary>
		public Flowable m66350(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null)
			{
				return z166349(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Processes the first element with z166337, filters that result with z166339, then
		/// continues with the rest of the list through continuation 43; an empty list fails.
		/// </summary>
		public Flowable z166349(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return z166339(z166337(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 43, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same head-then-rest pattern: m66342 on the first element, m66344 on its result, and
		/// continuation 42 for the remaining elements.
		/// </summary>
		public Flowable z166335(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return m66344(m66342(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 42, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a one-element list, binding it through m66346 and checking it with guard
		/// m66348.
		/// </summary>
		public Flowable m66340(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m66348(m66346(exp.car, cframe, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for m66340, using guard z166345 and continuation index 41; FALSE or an
		/// empty guard result drops the frame.
		/// </summary>
		public Flowable m66348(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Flowable matcheval;
				matcheval = z166345(env.adjoin((Frame)matchresult), globals);
				if (matcheval == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					matcheval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (matcheval.isSingletonStream())
					{
						if (matcheval != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							matcheval = matchresult;
						}
						else
						{
							matcheval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						matcheval = matcheval.flatmap(new GenericInternalFunction(this, 41, new Object[] { matchresult}));
					}
				}
				return matcheval;
			}
		}
		/// <summary>
		/// Applies the function bound to z164689 to the value of z164703 followed by the result of
		/// calling m64742 with no arguments.
		/// </summary>
		public Flowable z166345(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64742).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
	}
}
