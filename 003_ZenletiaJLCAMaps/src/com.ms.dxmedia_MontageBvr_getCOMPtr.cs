/*
 * Implements a three-clause matching closure: apply binds the argument list to the z166705
 * pattern, and z169753 tests the first bound value against each clause in order. A subject (m66754
 * (m66778 a b)) binds a to z166775 and b to z166751, then returns the value bound to z166709. A
 * subject (z166783) with no arguments calls the function bound to m66784 with an empty argument
 * list. The catch-all clause returns Compound.nil. Each nesting level has its own matcher, and a
 * failed check at any level returns the empty stream, failing that clause.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;


	public class com_ms_dxmedia_MontageBvr_getCOMPtr : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_dxmedia_MontageBvr_getCOMPtr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		/// <summary>
		/// Binds the argument list against the z166705 pattern in the environment captured at
		/// construction, then runs the clause dispatch with the result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env1 = null;
			env1 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env); 
			return z169753(env1, globals); 
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z169753(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env1;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable match;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = PairFrame.nil;
				if ((match = z169757(subject, initialFrame, env, globals)) != KStream.theEmptyStream)
				{
					// Only the head of the match stream is adjoined, which makes the z166775 and
					// z166751 bindings from m69754 visible as variables in env1.
					env1 = env.adjoin((Frame)match.getHead());
					return env1.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166709);
				}
				else if ((match = z169759(subject, initialFrame, env, globals)) != KStream.theEmptyStream)
				{
					env1 = env.adjoin((Frame)match.getHead());
					// Calls the function bound to m66784 with the empty list as its arguments and
					// returns its result stream directly.
					return env1.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
				}
				else if ((match = m69760(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env1 = env.adjoin((Frame)match.getHead());
					return Compound.nil;
				}
				else
				{
					return Globals.FALSE;
				}
			}
		}
		/// <summary>
		/// Catch-all clause matcher: returns the incoming frame whatever the subject, adding no
		/// bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m69760(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			return cframe; 
		}
		/// <summary>
		/// Accepts a compound with functor z166783 only when its argument list is empty, so
		/// (z166783) matches and (z166783 x) does not. A null from wfeFunctorCheckExpression
		/// rejects the subject.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z169759(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
			{
				return m69758(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m69758(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Outer matcher for the first clause: requires functor m66754 and passes the compound's
		/// cdr, its argument list, to m69756.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z169757(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
			{
				return m69756(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one argument: (x) passes x on to z169755, while () and (x y) give the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m69756(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return z169755(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires that single argument to be a compound with functor m66778 and forwards its
		/// argument list to m69754.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z169755(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
			{
				return m69754(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds exactly two arguments in order, so (a b) adds z166775 = a and then z166751 = b.
		/// Any other length, such as (a) or (a b c), fails. The returned frame doubles as the
		/// one-solution match stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m69754(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
				// exp advances to its cdr after each binding, so car always yields the next
				// argument to bind.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
