/*
 * Implements a closure that matches the head of its arguments against a two-operand compound whose
 * functor is m30 and, on a match, returns a value built by applying closures bound in the
 * environment. apply binds the arguments to m8 and passes the new environment to R11489. R11489
 * asks W11491, via bindArguments, for a frame binding the operands to m26 and z127. With that
 * frame adjoined, R11490 computes the result; without it, the catch-all branch returns the empty
 * compound.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_PAGESETUPDLG_rtMargin_top : ClosureAtom
	{
		
		public com_ms_win32_PAGESETUPDLG_rtMargin_top(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{

			Environment p1505 = null;
			p1505 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return(com_ms_win32_PAGESETUPDLG_rtMargin_top_R11489(p1505, globals));
		}

		public Flowable com_ms_win32_PAGESETUPDLG_rtMargin_top_R11489(Environment env, Globals globals)
		{
			// Only the first element of the m8 value is examined.
			Sexp p1506 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable p1507 = null;
			Frame p1508 = PairFrame.nil;
			if ((p1507 = com_ms_win32_PAGESETUPDLG_rtMargin_top_W11491(p1506, p1508, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) p1507.getHead());
				return(com_ms_win32_PAGESETUPDLG_rtMargin_top_R11490(env, globals));

			}
			else if ((p1507 = matchAnything(p1506, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The catch-all matcher returns the empty frame it is given, so non-matching input
				// yields Compound.nil.
				env = env.adjoin((Frame) p1507.getHead());
				return(Compound.nil);

			}
			else
				return Globals.FALSE;
		}

		public Flowable matchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return(cframe);
		}

		/// <summary>
		/// The z113 closure is first applied to a one-element list holding z11321, and all of its
		/// solutions are forced for their effects; that result is discarded.
		/// </summary>
		public Flowable com_ms_win32_PAGESETUPDLG_rtMargin_top_R11490(Environment env, Globals globals)
		{
			((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11321).cross(Compound.consFunc, Compound.nil)
				, null
				, globals).forceAllSolutions();
			// The returned value is m16 applied to the list (m32 applied to the m26 operand,
			// m1496); for input (f a b) this is m16 of (m32(a) m1496).
			return(((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16)).apply(((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil)
						, null
						, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1496.cross(Compound.consFunc, Compound.nil))
				, null
				, globals));
		}

		public Flowable com_ms_win32_PAGESETUPDLG_rtMargin_top_W11491(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null unless the functor is m30; on success the
			// operand list after the functor goes to bindArguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return(bindArguments(((Compound) exp).cdr, cframe, env, globals));
			else
				return KStream.theEmptyStream;
		}

		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Arity must be exactly two: (f a b) binds m26 to a and z127 to b, while any other
			// count gives the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
				exp = ((Compound) exp.cdr);
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
				exp = ((Compound) exp.cdr);
				return cframe;

			}
			else
				return KStream.theEmptyStream;
		}
	}
}
