/*
 * Matches the call's argument against a fixed term pattern and returns a value chosen by which
 * branch succeeds. apply builds an environment with MUtils.mmpat under z118155, and m21622 matches
 * the head of that value. The full pattern is a term with functor m18188 whose first argument is
 * an m18176 term of two elements, followed by exactly five more arguments, each part bound in a
 * frame as the matchers descend.
 */
namespace Zenletia.JLCA.Maps
{
	using System;

    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.primitives;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	/// <summary>
	/// Map for com.ms.win32.Ole32.CoCreateInstanceEx.
	/// </summary>
	public class com_ms_win32_Ole32_CoCreateInstanceEx : ClosureAtom
	{
		public com_ms_win32_Ole32_CoCreateInstanceEx(Environment env): base(env){ }

		/// <summary>
		/// Only args feeds the match; exp is not used, and the environment from MUtils.mmpat stands
		/// in for this.env from here on.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
	        Environment env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return m21622(env, globals);
		}

		/// <summary>
		/// Branches are tried in order, and the first whose result is not the empty stream wins,
		/// with its first frame adjoined to env. A full match returns the value of m21628 from that
		/// environment, the z121629 branch returns Compound.nil, and otherwise Globals.FALSE is
		/// returned.
		/// </summary>
		public Flowable m21622(Environment env, Globals globals) {
			Sexp varPat = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable aux = null; Frame lastframe = PairFrame.nil;
			if ((aux = z121627(varPat, lastframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)aux.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21628);
			} else if ((aux = z121629(varPat, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)aux.getHead());
				return Compound.nil;
			} else return Globals.FALSE;
		}

		/// <summary>
		/// Ignores expr and yields the incoming frame unchanged as its result.
		/// </summary>
		public Flowable z121629(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Returns the empty stream unless exp has functor m18188; otherwise only the argument list
		/// after the functor is matched further.
		/// </summary>
		public Flowable z121627(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
				return m21626(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// An empty argument list fails. Otherwise z121625 matches the first argument, and every
		/// frame it yields is extended by z121623 over the remaining arguments.
		/// </summary>
		public Flowable m21626(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				Flowable frames = this.z121625(exp.car, cframe, env, globals);
				// Label 0 makes call pass each frame to z121623 with this state unpacked in the
				// same order: rest of the list, env, globals.
				return frames.flatmap(new GenericInternalFunction(this, 0, new Object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the five remaining arguments in order, e.g. (a b c d e) gives m18740=a, z118741=b,
		/// m18742=c, z118743=d, m18744=e; any other length yields the empty stream.
		/// </summary>
		public Flowable z121623(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 5) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740, (Flowable)exp.car));
				exp = (Compound)exp.cdr ;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741, (Flowable)exp.car));
				exp = (Compound)exp.cdr ;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742, (Flowable)exp.car));
				exp = (Compound)exp.cdr ;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118743, (Flowable)exp.car));
				exp = (Compound)exp.cdr ;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18744, (Flowable)exp.car));
				exp = (Compound)exp.cdr ;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable z121625(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return m21624(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two elements inside the m18176 term and binds them to m18172 and
		/// z118173 in that order.
		/// </summary>
		public Flowable m21624(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
				exp = (Compound)exp.cdr ;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
				exp = (Compound)exp.cdr ;
				return cframe;
			}
			return KStream.theEmptyStream;	
		}

		/// <summary>
		/// Labels other than 0 return null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable resultado = null;
			switch(label) {
				case 0: resultado = this.z121623((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			}
			return resultado;
		}
	}
}
