/*
 * Matches a closure's argument list and selects one of two clauses by the form of its first
 * argument. apply binds the arguments against the m8 pattern, then m2272 tries the m2274/z12273
 * clause before falling back to the catch-all z12277. If the first argument passes the m30 functor
 * check and holds exactly two items, they are bound into a frame and evaluated by z12275.
 * Otherwise the result is Compound.nil, or Globals.FALSE when both clauses yield the empty stream.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Atom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using BooleanAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

	public class com_ms_win32_PIXELFORMATDESCRIPTOR_cAccumBits:ClosureAtom
	{
		public com_ms_win32_PIXELFORMATDESCRIPTOR_cAccumBits(Environment env):base(env)
		{
		}
		/// <summary>
		/// mmpat produces the environment that m2272 works in, and all later lookups of m8 and of
		/// the bound names go through it rather than this.env.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
			return this.m2272(env, globals);
		}
		public Flowable m2272(Environment env, Globals globals)
		{
			Sexp m10 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable success = null;
			Frame newFrame = PairFrame.nil;
			success = this.m2274(m10, newFrame, env, globals);
			// This clause must be tried first, because z12277 returns its frame without examining
			// the expression and would otherwise shadow it.
			if (success != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) success.getHead());
				return this.z12275(env, globals);
			}
			success = this.z12277(m10, PairFrame.nil, env, globals);
			if (success != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) success.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable z12277(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z12275(Environment env, Globals globals)
		{
			// The z113 call is run to exhaustion purely for its effects; its solutions are dropped
			// before the returned value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12245).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The value returned is m16 applied to a two-item list: m32 applied to the value bound
			// to m26, then the m2276 constant from the xxxxx holder.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2276.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m2274(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return this.z12273(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z12273(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a two-item list matches: for (a b), m26 is bound to a and z127 to b. One or
			// three items return the empty stream, so m2272 tries z12277 next.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
