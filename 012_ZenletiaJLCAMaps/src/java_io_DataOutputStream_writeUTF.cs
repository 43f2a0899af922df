/*
 * Matches the first argument of a call against two list patterns in turn and turns the first match
 * into a result. apply binds the incoming arguments to m20458 through MUtils.mmpat, and evaluate
 * tests the head of that binding. Rule 1 accepts a form shaped (z120477 (m20474 x y) z) and
 * returns whatever z120507 resolves to. Rule 2 accepts (z120497 z) and calls m20498 with no
 * arguments. Each successful match binds its parts into a frame, and that frame is adjoined to the
 * environment before the result is looked up.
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
	public class java_io_DataOutputStream_writeUTF : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		public java_io_DataOutputStream_writeUTF (Environment env) : base(env)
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
			// Only the first element bound to m20458 is matched, and any later elements are
			// ignored.
			Sexp arg0 = (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458)).getHead ();
	
			Flowable result = null;
			Frame pframe = PairFrame.nil;
			// A rule yields either a stream of frames or KStream.theEmptyStream, and only the
			// first frame of the first non-empty result is adjoined.
			if ((result = matchRule1 (arg0, pframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin (result.getHead ());
				return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507);
			} else
			if ((result = matchRule2 (arg0, pframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin (result.getHead ());
				// Rule 2 does not return a bound value; it applies m20498 to an empty argument
				// list and returns whatever that call yields.
				return  env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20498).apply (Compound.nil, null, globals);
			} else
			if ((result = matchDefault (arg0, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin (result.getHead ());
				return Compound.nil;
			} else
				return Globals.FALSE;
		}
	
		/// <summary>
		/// Accepts any input by returning the frame it is given. Because evaluate passes
		/// PairFrame.nil, Globals.FALSE comes back only if that frame equals the empty stream.
		/// </summary>
		public Flowable matchDefault (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	
		public Flowable matchRule2 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null)
				return matchRule2Args (((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
	
		public Flowable matchRule2Args (Compound exp, Frame cframe, Environment env, Globals globals)
		{
	
			// Exactly one argument must follow the functor and is bound to z120529; an empty or
			// longer list fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, exp.car));
				return cframe;
			} else
				return KStream.theEmptyStream;
		}
	
		public Flowable matchRule1 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null)
				return matchRule1Args (((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Splits the arguments into a head, which must be an m20474 form, and a tail. flatmap
		/// passes each frame from the head match through call, label 0, to matchRule1Tail, with the
		/// rest of the list, env and globals carried as state.
		/// </summary>
		public Flowable matchRule1Args (Compound exp, Frame cframe, Environment env, Globals globals)
		{
	
			if (exp != Compound.nil) {
				Flowable result = matchRule1Head (exp.car, cframe, env, globals);
				return result.flatmap (new GenericInternalFunction (this, 0, new object[]{ exp.cdr, env, globals }));
			} else
				return KStream.theEmptyStream;
		}
	
		public Flowable matchRule1Tail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
	
			// Exactly one element must remain after the head. For example, (z120477 (m20474 a b)
			// c) binds a, b and c.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, exp.car));
				return cframe;
			} else
				return KStream.theEmptyStream;
		}
	
		public Flowable matchRule1Head (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
				return matchRule1HeadArgs (((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
	
		public Flowable matchRule1HeadArgs (Compound exp, Frame cframe, Environment env, Globals globals)
		{
	
			// The head form needs exactly two arguments, bound in order to m20470 and z120471;
			// with one or three arguments the match fails.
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
		/// Label 0 is the only case and any other label returns null. The state order must match
		/// the array built in matchRule1Args.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable result = null;
	
			switch (label) {
			case 0:
				result = matchRule1Tail ((Compound)state [0], (Frame)arg, (Environment)state [1], (Globals)state [2]);
				break;
			}
			return result;
		}

	}
}
