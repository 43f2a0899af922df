/*
 * Recognises two shapes of argument and returns the value of z120507 for either, after adjoining
 * the bindings taken from the match. apply binds the call's arguments to m20458, and evaluate
 * matches the head of that binding. Rule 1 accepts a bare (m20474 x y). Rule 2 accepts (m20514
 * (m20474 x y) z), where the inner form goes through the same two-argument check and z is bound to
 * z120511. If neither shape fits, matchDefault leads to nil.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.JLCA.Maps
{
	public class java_io_DataOutputStream_written : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		public java_io_DataOutputStream_written (Environment env) : base(env)
		{
		}

		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
	
			environment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);
			return evaluate (environment, globals);
		}
	
		public Flowable evaluate (Environment env, Globals globals)
		{
			// Only the first element bound to m20458 is tested; the rest are ignored.
			Sexp arg0 = (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458)).getHead ();
	
			Flowable result = null;
			Frame pframe = PairFrame.nil;
			if ((result = matchRule1 (arg0, pframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin (result.getHead ());
				return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507);
			} else
			if ((result = matchRule2 (arg0, pframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin (result.getHead ());
				// Both rules return z120507 from the extended environment. They differ only in the
				// names the adjoined frame binds, and only rule 2 binds z120511.
				return  env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507);
			} else
			if ((result = matchDefault (arg0, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin (result.getHead ());
				return Compound.nil;
			} else
				return Globals.FALSE;
		}
	
		/// <summary>
		/// Returns the frame it receives without checking it, so the default branch runs unless
		/// PairFrame.nil equals the empty stream, which is the only way to reach Globals.FALSE.
		/// </summary>
		public Flowable matchDefault (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	
		public Flowable matchRule2 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20514)) != null)
				return matchRule2Args (((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
	
		public Flowable matchRule2Args (Compound exp, Frame cframe, Environment env, Globals globals)
		{
	
			// An empty argument list fails at once. Otherwise flatmap sends each frame from
			// matching the first element through call, label 0, to matchRule2Tail with the
			// remaining list.
			if (exp != Compound.nil) {
				Flowable result = matchRule2Head (exp.car, cframe, env, globals);
				return result.flatmap (new GenericInternalFunction (this, 0, new object[]{ exp.cdr, env, globals }));
			} else
				return KStream.theEmptyStream;
		}
	
		public Flowable matchRule2Tail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
	
			// Exactly one element must follow the inner form. For example, (m20514 (m20474 a b) c)
			// binds a, b and c, while zero or two trailing elements give the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120511, exp.car));
				return cframe;
			} else
				return KStream.theEmptyStream;
		}
	
		public Flowable matchRule2Head (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
				return matchRule2HeadArgs (((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
	
		public Flowable matchRule2HeadArgs (Compound exp, Frame cframe, Environment env, Globals globals)
		{
	
			// The inner form needs exactly two arguments, bound in order to m20470 and z120471.
			if (exp.Length () == 2) {
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, exp.car));
				exp = exp.cdr;
				return cframe;
			} else
				return KStream.theEmptyStream;
		}
	
		public Flowable matchRule1 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
				return matchRule1Args (((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
	
		public Flowable matchRule1Args (Compound exp, Frame cframe, Environment env, Globals globals)
		{
	
			// Same two-argument check as matchRule2HeadArgs, but here it is applied to the whole
			// argument rather than to its first element.
			if (exp.Length () == 2) {
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, exp.car));
				exp = exp.cdr;
				return cframe;
			} else
				return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Label 0, created in matchRule2Args, is the only case and any other label returns null.
		/// The frame arrives as arg, and state holds the remaining list, the environment and
		/// globals in that order.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable result = null;
	
			switch (label) {
			case 0:
				result = matchRule2Tail ((Compound)state [0], (Frame)arg, (Environment)state [1], (Globals)state [2]);
				break;
			}
			return result;
		}

	}
}
