/*
 * Matching helper and continuation dispatcher for a pattern-matching closure. z12511 binds a
 * two-element argument list into a frame of bindings. call resumes a suspended step chosen by its
 * label, using a saved state array and the value produced by the previous step. Matcher labels
 * pass that value on as the frame to extend. Guard labels turn it into a pass or fail decision.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_fx_FxText_insert:ClosureAtom
	{
		/// <summary>
		/// Succeeds only on exactly two elements: it binds the first to m20 and the second to z121
		/// on top of the given frame, then returns the extended frame as the match result. For
		/// example, (a b) yields m20=a and z121=b, while (a) or (a b c) returns the empty stream,
		/// meaning no match.
		/// </summary>
		public Flowable z12511(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, (Flowable) exp.car));
				// Moving exp to its tail is what lets the second binding read the second element
				// rather than the first again.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matcher labels cast state[0] to the remaining expression, arg to the frame built so far,
		/// and state[1] and state[2] to the environment and globals. Guard labels treat arg as a
		/// test result: any value other than Globals.FALSE passes and returns the pending result
		/// saved in state[0]. A label with no case leaves z null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable z = null;

			switch (label)
			{
				case 0:
					// arg arrives typed as Sexp, so it is cast through Object to reach Frame.
					z = m2510((Compound) state[0], (Frame) ((Object) arg), (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					// A failed guard returns the empty stream, the same value matchers return for
					// no match, so callers see it as a failed match.
					if (((Object) arg) != Globals.FALSE)
						z = (Flowable) state[0];
					else
						return KStream.theEmptyStream; // fail
					break;
				case 2:
					if (((Object) arg) != Globals.FALSE)
						z = (Flowable) state[0];
					else
						return KStream.theEmptyStream; // fail
					break;
				case 3:
					z = z12521((Compound) state[0], (Frame) ((Object) arg), (Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					z = m2518((Compound) state[0], (Frame) ((Object) arg), (Environment) state[1], (Globals) state[2]);
					break;
				case 5:
					if (((Object) arg) != Globals.FALSE)
						z = (Flowable) state[0];
					else
						return KStream.theEmptyStream; // fail
					break;
				case 6:
					if (((Object) arg) != Globals.FALSE)
						z = (Flowable) state[0];
					else
						return KStream.theEmptyStream; // fail
					break;
				case 7:
					z = m2532((Compound) state[0], (Frame) ((Object) arg), (Environment) state[1], (Globals) state[2]);
					break;
				case 8:
					if (((Object) arg) != Globals.FALSE)
						z = (Flowable) state[0];
					else
						return KStream.theEmptyStream; // fail
					break;
				case 9:
					if (((Object) arg) != Globals.FALSE)
						z = (Flowable) state[0];
					else
						return KStream.theEmptyStream; // fail
					break;
				case 10:
					z = m2546((Compound) state[0], (Frame) ((Object) arg), (Environment) state[1], (Globals) state[2]);
					break;
				case 11:
					z = z12543((Compound) state[0], (Frame) ((Object) arg), (Environment) state[1], (Globals) state[2]);
					break;
				case 12:
					if (((Object) arg) != Globals.FALSE)
						z = (Flowable) state[0];
					else
						return KStream.theEmptyStream; // fail
					break;
				case 13:
					if (((Object) arg) != Globals.FALSE)
						z = (Flowable) state[0];
					else
						return KStream.theEmptyStream; // fail
					break;
				case 14:
					z = z12557((Compound) state[0], (Frame) ((Object) arg), (Environment) state[1], (Globals) state[2]);
					break;
				case 15:
					if (((Object) arg) != Globals.FALSE)
						z = (Flowable) state[0];
					else
						return KStream.theEmptyStream; // fail
					break;
				case 16:
					if (((Object) arg) != Globals.FALSE)
						z = (Flowable) state[0];
					else
						return KStream.theEmptyStream; // fail
					break;
				case 17:
					z = z12571((Compound) state[0], (Frame) ((Object) arg), (Environment) state[1], (Globals) state[2]);
					break;
				case 18:
					z = m2568((Compound) state[0], (Frame) ((Object) arg), (Environment) state[1], (Globals) state[2]);
					break;
				case 19:
					if (((Object) arg) != Globals.FALSE)
						z = (Flowable) state[0];
					else
						return KStream.theEmptyStream; // fail
					break;
				case 20:
					if (((Object) arg) != Globals.FALSE)
						z = (Flowable) state[0];
					else
						return KStream.theEmptyStream; // fail
					break;
				case 21:
					z = z12583((Compound) state[0], (Frame) ((Object) arg), (Environment) state[1], (Globals) state[2]);
					break;
			}

			return z;
		}
	}
}
