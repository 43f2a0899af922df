/*
 * Defines a closure that binds its arguments to xxxx.m12756, matches the head of that binding and
 * builds a result from the match. The head must pass the functor check against xxxx.z112777 and
 * carry exactly two more elements, which are bound to xxxx.z112773 and xxxx.m12774. That frame
 * extends the environment before z116571 runs. If that match fails, the catch-all m16572 is tried
 * and yields Compound.nil, and Globals.FALSE is the last resort.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MDICREATESTRUCT_x : ClosureAtom
	{
		public com_ms_win32_MDICREATESTRUCT_x(Environment env)
			: base(env)
		{
		}

		/// <summary>
		/// MUtils.mmpat binds args to xxxx.m12756 over the closure's captured env, and the
		/// resulting environment feeds m16568.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment _theEnv = null;
			_theEnv = MUtils.mmpat(
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return m16568(_theEnv, globals);
		}

		public Flowable m16568(Environment env, Globals globals)
		{
			Sexp _c0 = 
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable last = null;
			Frame aFrame = PairFrame.nil;
			// Matchers run in order, each from an empty frame. The first result other than
			// KStream.theEmptyStream wins, and its head is the frame adjoined, so z116571 can read
			// xxxx.z112773 back from env.
			if ((last = m16570(_c0, aFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)last.getHead());
				return z116571(env, globals);
			}
			else if ((last = m16572(_c0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)last.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Ignores the expression and returns the frame it was given, so it serves as the catch-all
		/// case.
		/// </summary>
		public Flowable m16572(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Forces all solutions of xxxx.z112761 applied to xxxx.z116485 and discards them. It then
		/// applies xxxx.z112779 to the bound xxxx.z112773, joins that result by cross with
		/// xxxxx.m2544, and passes it to xxxx.z112763.
		/// </summary>
		public Flowable z116571(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).
				apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116485).
				cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).
					apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).
					apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).
					cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m2544.cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// A null from the functor check means the head does not match xxxx.z112777; otherwise its
		/// cdr goes on to z116569.
		/// </summary>
		public Flowable m16570(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) 
			{
				return z116569(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable z116569(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires length exactly two: a cdr of (a b) binds a to xxxx.z112773 and b to
			// xxxx.m12774, and any other length gives the empty stream.
			if(exp.Length() == 2) 
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
