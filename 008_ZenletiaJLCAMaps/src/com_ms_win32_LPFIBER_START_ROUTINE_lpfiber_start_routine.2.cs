/*
 * Implements a closure that binds its call arguments to m12756 and matches the first argument
 * against a nested shape. That shape is a compound with functor z112789 whose argument list holds
 * exactly two items: a compound with functor z112777 and exactly two arguments, then one more
 * item. On a match, the bound pieces feed m13520, which runs z112761 for its effects and returns a
 * nested call to m12792. A failed step yields KStream.theEmptyStream. Frames of bindings pass from
 * m13518 through flatmap and call into z113515.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_LPFIBER_START_ROUTINE_lpfiber_start_routine : ClosureAtom
	{
		public com_ms_win32_LPFIBER_START_ROUTINE_lpfiber_start_routine(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		/// <summary>
		/// MUtils.mmpat binds the incoming argument list to m12756 in an environment built on the
		/// closure's captured env, and m13514 reads it back from there.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return this.m13514(env, globals);
		}
		public Flowable m13514(Environment env, Globals globals)
		{
			// Only the head of the argument list is matched here; later arguments are not
			// inspected.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable s = null;
			Frame cframe = PairFrame.nil;
			// The nested pattern is tried first, starting from PairFrame.nil as the frame of
			// bindings.
			if ((s = this.z113519(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the first frame of s makes z112773, m12774 and z112885 visible to the
				// lookups in m13520.
				env = env.adjoin((Frame) s.getHead());
				return this.m13520(env, globals);
			}
			else if ((s = this.m13522(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// m13522 returns the frame it is given without looking at expr, so this fallback
				// does not depend on the argument's shape; when taken it yields Compound.nil.
				env = env.adjoin((Frame) s.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Matches any expression by returning cframe unchanged.
		/// </summary>
		public Flowable m13522(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Runs after a match. Example: with head (F (G p q) r), where F passes the z112789 check
		/// and G the z112777 check, z112773 is p, m12774 is q and z112885 is r.
		/// </summary>
		public Flowable m13520(Environment env, Globals globals)
		{
			// z112761 is applied to a one-element list holding the value of z113485.
			// forceAllSolutions drives the whole result so its effects happen before the return
			// value is built, and the result is discarded.
			env
			.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)
			.apply(
			env
			.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113485)
			.cross((InternalFunction) Compound.consFunc,
			(Flowable) Compound.nil),
			null,
			globals)
			.forceAllSolutions();
			// Returns m12792 applied to two arguments: z112763 applied to (z112779 of z112773, the
			// constant z113521), and z112793 applied to z112779 of z112885. Each argument list is
			// assembled by cross with Compound.consFunc, ending in Compound.nil.
			return
			env
			.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792)
			.apply(
			env
			.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)
			.apply(
			env
			.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779)
			.apply(
			env
			.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773)
			.cross((InternalFunction) Compound.consFunc,
			(Flowable) Compound.nil),
			null,
			globals)
			.cross((InternalFunction) Compound.consFunc,
			((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z113521)
			.cross((InternalFunction) Compound.consFunc,
			(Flowable) Compound.nil)),
			null,
			globals)
			.cross((InternalFunction) Compound.consFunc,
			env
			.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793)
			.apply(
			env
			.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779)
			.apply(
			env
			.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112885)
			.cross((InternalFunction) Compound.consFunc,
			(Flowable) Compound.nil),
			null,
			globals)
			.cross((InternalFunction) Compound.consFunc,
			(Flowable) Compound.nil),
			null,
			globals)
			.cross((InternalFunction) Compound.consFunc,
			(Flowable) Compound.nil)),
			null,
			globals);
		}
		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression gives null when exp does not have functor z112789;
		/// on success its argument list (the cdr) goes to m13518.
		/// </summary>
		public Flowable z113519(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null) return this.m13518(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs a non-empty argument list. z113517 matches the first element, and for each frame
		/// it yields, flatmap calls back into call with label 0 to check the rest in z113515. state
		/// holds rest, env and globals in the slot order call reads them.
		/// </summary>
		public Flowable m13518(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable firstMatches = z113517(exp.car, cframe, env, globals);
				com_ms_win32_LPFIBER_START_ROUTINE_lpfiber_start_routine target = this;
				int callLabel = 0;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return firstMatches.flatmap(new GenericInternalFunction(target, callLabel, state));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts the rest only if it has exactly one element, binding it to z112885 on top of the
		/// frame from the first match. Zero, two or more elements give the empty stream, so the
		/// whole match fails.
		/// </summary>
		public Flowable z113515(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112885, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Performs the same functor check as z113519, but for z112777, applied to the first
		/// argument.
		/// </summary>
		public Flowable z113517(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return this.m13516(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m13516(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required; the first binds to z112773 and the second to
			// m12774.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Dispatches the GenericInternalFunction continuation. Label 0, created in m13518, resumes
		/// matching with the frame arg; any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			int selector = label;
			switch (selector)
			{
				case 0: 
					result = this.z113515((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
	}
}
