/*
 * Implements a closure that inspects the head of its argument list and, if it is a compound with
 * functor m30 and exactly two operands, returns the result of chaining closures found in the
 * environment. apply binds the arguments to m8. R11481 then tries W11483 and bindArguments to bind
 * the two operands to m26 and z127, and on success adjoins that frame and runs R11482. Any other
 * input falls through to matchAnything and gives the empty compound.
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
	public class com_ms_win32_PAGESETUPDLG_rtMargin_right : ClosureAtom
	{
		
		public com_ms_win32_PAGESETUPDLG_rtMargin_right(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{

			Environment p1497 = null;
			p1497 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return(com_ms_win32_PAGESETUPDLG_rtMargin_right_R11481(p1497, globals));
		}

		public Flowable com_ms_win32_PAGESETUPDLG_rtMargin_right_R11481(Environment env, Globals globals)
		{
			// Only the head of the m8 value is matched; any later elements play no part.
			Sexp p1498 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable p1499 = null;
			Frame p1500 = PairFrame.nil;
			if ((p1499 = com_ms_win32_PAGESETUPDLG_rtMargin_right_W11483(p1498, p1500, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) p1499.getHead());
				return(com_ms_win32_PAGESETUPDLG_rtMargin_right_R11482(env, globals));

			}
			else if ((p1499 = matchAnything(p1498, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// matchAnything hands back the empty frame unchanged, so a failed functor or arity
				// check ends in Compound.nil.
				env = env.adjoin((Frame) p1499.getHead());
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
		/// Applies the z113 closure to a one-element list of z11321 and forces all its solutions
		/// only for their effects, before the returned value is computed.
		/// </summary>
		public Flowable com_ms_win32_PAGESETUPDLG_rtMargin_right_R11482(Environment env, Globals globals)
		{
			((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11321).cross(Compound.consFunc, Compound.nil)
				, null
				, globals).forceAllSolutions();
			// m16 receives a two-element list: m32 applied to the m26 operand, followed by the
			// constant m1486; for input (f a b) that is (m32(a) m1486).
			return(((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16)).apply(((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil)
						, null
						, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1486.cross(Compound.consFunc, Compound.nil))
				, null
				, globals));
		}

		public Flowable com_ms_win32_PAGESETUPDLG_rtMargin_right_W11483(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression means the functor is not m30, so no bindings
			// are made.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return(bindArguments(((Compound) exp).cdr, cframe, env, globals));
			else
				return KStream.theEmptyStream;
		}

		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (f a b), m26 gets a and z127 gets b; one or three operands return the empty
			// stream instead.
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
