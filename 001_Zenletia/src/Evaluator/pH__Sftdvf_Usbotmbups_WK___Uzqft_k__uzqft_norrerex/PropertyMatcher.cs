/*
 * Registers itself under a keyword when built, then matches an expression by returning the nil
 * frame if a type check passes, else the empty stream.
 */
using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex {
	public class PropertyMatcher : Property {
		public PropertyMatcher(Environment e, Globals g) {
			this.env = e;
			this.globals = g;
			this.type = Keywords.m24400;
			// Binding in the constructor means building the object makes it findable through the
			// environment.
			this.env.defineVariable(Keywords.m24400, this);
		}

		public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// The check uses the env and globals passed to this call, not the stored fields.
			if (!AMHelper.isType(Keywords.m24340, exp, env, globals))
				return KStream.theEmptyStream;
			result = frame;
			return result;
		}
	}
}
