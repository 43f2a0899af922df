/*
 * Binds the call's arguments to the pattern variable m20458, then chooses a result by trying
 * matchers in order. If matchFirst yields a frame, it returns the value bound to z120507. If only
 * matchAny yields one, it returns Compound.nil. If both yield KStream.theEmptyStream, it returns
 * Globals.FALSE. apply must run first because evaluate reads m20458 back from the environment that
 * apply builds. Neither matcher adds bindings, since both return the frame they are given
 * unchanged.
 */
namespace Zenletia.JLCA.Maps {
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	
	public class java_io_FileDescriptor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		public java_io_FileDescriptor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env) {
		}
		
		/// <summary>
		/// exp is never read. The whole args compound is matched against m20458 by MUtils.mmpat, on
		/// top of this.env, the environment captured at construction.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env;
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, this.env);
			return this.evaluate(env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the head of the value bound to m20458 is handed to the matchers.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp obj = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fframe;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A match is any result other than KStream.theEmptyStream. Its head is cast to Frame
			// and adjoined before the z120507 lookup, so any bindings it carries would shadow
			// outer ones.
			if ((fframe = this.matchFirst(obj, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(fframe.getHead())));
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507);
			}
			else {
				if ((fframe = this.matchAny(obj, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(fframe.getHead())));
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
		}
		
		/// <summary>
		/// Returns cframe untouched and never looks at expr. It counts as a match exactly when the
		/// frame passed in is not KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		
		/// <summary>
		/// Same pass-through as matchAny. Because it is tried first, it alone decides whether the
		/// z120507 value or the fallback result is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
	}
}
