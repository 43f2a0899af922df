/*
 * Maps a function-like argument over another through the environment's operators: the id 0
 * instance needs at least two arguments and binds them, then passes the first to MapOperator
 * together with a new id 1 instance that captures those bindings. The id 1 instance takes one
 * element and calls ListOperator with that element, the second argument and any remaining
 * arguments spliced in. An argument list of the wrong length makes apply return the empty stream,
 * return exp, or throw.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_Vujmt_joufsgb__norrerex {
	#region Closures
	
	public class ForEachClosure : ClosureAtom {
		
		#region Private Methods
		
		/// <summary>
		/// Binds FirstArg and NextArg to the first two arguments and hands the tail to
		/// BindSegmentFrame; with fewer than two arguments it returns the empty stream, which apply
		/// reads as a mismatch. For (a b c d) this gives FirstArg=a, NextArg=b and RestArgs=(c d).
		/// </summary>
		public Flowable BindPairFrame(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(Symbols.FirstArg, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(Symbols.NextArg, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		
		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(Symbols.RestArgs, new SegmentAtom(exp, Compound.nil))); }
		
		
		/// <summary>
		/// The id 1 closure captures env, so when MapOperator invokes it, NextArg and RestArgs are
		/// still visible.
		/// </summary>
		public Flowable ApplyToEnvironment(Environment env, Globals globals) { return (env.lookupVariable(Symbols.MapOperator)).apply(env.lookupVariable(Symbols.FirstArg).cross(Compound.consFunc, ((Sexp) new ForEachClosure(1, env, globals)).cross(Compound.consFunc, Compound.nil)), null, globals); }
		
		
		public Flowable ParseLoneFrame(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(Symbols.Element, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Element is consed onto NextArg and RestArgs is appended as a segment, so element e with
		/// NextArg b and RestArgs (c d) yields the list (e b c d).
		/// </summary>
		public Flowable ApplyConsSingle(Environment env, Globals globals) { return (env.lookupVariable(Symbols.ListOperator)).apply(env.lookupVariable(Symbols.Element).cross(Compound.consFunc, env.lookupVariable(Symbols.NextArg).cross(Compound.consFunc, env.lookupVariable(Symbols.RestArgs).cross(Compound.appendFunc, Compound.nil))), null, globals); }
		
		
		#endregion Private Methods
		
		private int closureid = 0;
		public ForEachClosure(int cid, Environment env, Globals globals)  :  base(env) { closureid = cid; }
		#region Interface methods
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable env_num = null;
			switch (closureid) {
				case 1 : {
					env_num = ParseLoneFrame(args, env, globals);
					if (!(env_num == KStream.theEmptyStream))
						result = ApplyConsSingle(env.adjoin(env_num.getHead()), globals);
					break;
				}
				case 0 : {
					env_num = BindPairFrame(args, env, globals);
					// Without AllSolutions only the head frame is used; with it, each frame goes
					// through call with label 0 and the results are flattened.
					if (!(env_num == KStream.theEmptyStream))
						if (exp != Symbols.AllSolutions)
							result = ApplyToEnvironment(env.adjoin(env_num.getHead()), globals);
						else
							result = env_num.flatmap(new GenericInternalFunction(this, 0, new Object[] {globals}));
					break;
				}
			}
			// On a mismatch, AllSolutions gives no result, a symbol exp is returned unchanged, and
			// anything else throws with exp's text or a fixed message for null.
			if (env_num == KStream.theEmptyStream)
				if (exp == Symbols.AllSolutions)
					result = KStream.theEmptyStream;
				else
					if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
			return result;
		}
		
		/// <summary>
		/// Flatmap callback for AllSolutions: label 0 adjoins the frame, records it in
		/// InternalFunction.addjoinresult, and reads Globals from state[0].
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable env_num = null;
			switch (label) {
				case 0 : {
					InternalFunction.addjoinresult = env.adjoin(arg.getHead());
					env_num = ApplyToEnvironment(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
			}
			return env_num;
		}
		#endregion Interface methods

	}
	#endregion Closures
}
