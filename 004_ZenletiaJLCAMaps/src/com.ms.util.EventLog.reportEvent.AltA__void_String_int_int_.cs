/*
 * Picks one of several rule bodies for a single input expression and evaluates it. evaluateRules
 * reads the expression from the environment, then offers it to a fixed sequence of matcher methods
 * in order, each starting from an empty frame. The first matcher that returns a non-empty stream
 * wins. The first frame of that stream is adjoined to the environment, and the matching body is
 * evaluated against the extended environment to give the result. If no matcher succeeds, the
 * result is Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq;

    public partial class com_ms_util_EventLog_reportEvent:ClosureAtom
    {
		/// <summary>
		/// The order of the branches is the rule priority. Once a matcher succeeds, the matchers
		/// after it are never called, so moving a branch can change which body answers for an
		/// expression that more than one rule accepts.
		/// </summary>
		public Flowable evaluateRules(Environment env, Globals globals)
		{
			// The input is the head of the value bound to Symbols.xxxx.m5618; the cast throws
			// InvalidCastException if that head is not an Sexp.
			Sexp exp = (Sexp) env.lookupVariable(Symbols.xxxx.m5618).getHead();
			Flowable flow = null;
			// Every matcher receives this same empty frame. frame is never reassigned, so the
			// PairFrame.nil passed in the last branch is the same starting point.
			Frame frame = PairFrame.nil;
			// A matcher signals failure by returning KStream.theEmptyStream itself, compared by
			// reference, and any other stream counts as a match. Only the head frame of that
			// stream is used, so further matches later in the stream are ignored.
			if ((flow = m5840(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame makes the matcher's bindings visible to the lookups in the
				// body below. env is a parameter, so the caller's own reference is unchanged.
				env = env.adjoin((Frame) flow.getHead());
				// Returns the bound value itself without applying it, unlike the branches that
				// call z15645.
				return env.lookupVariable(Symbols.xxxx.z15641);
			}
			else if ((flow = m5866(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flow.getHead());
				// Calls the value bound to z15645 with no arguments, passing Compound.nil as the
				// empty argument list.
				return (Flowable) env.lookupVariable(Symbols.xxxx.z15645).apply(Compound.nil, null, globals);
			}
			else if ((flow = z15895(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flow.getHead());
				// Argument lists are assembled by chaining cross with Compound.consFunc and ending
				// in Compound.nil. The innermost calls are applied first, and their results become
				// arguments of m5662, which produces the branch result. The list given to z15665
				// holds five results: z15667 on m5656, the m5666 call, then z15667 on z15655,
				// z15637 and z15833.
				return (Flowable) env.lookupVariable(Symbols.xxxx.m5662).apply(env.lookupVariable(Symbols.xxxx.z15663).apply(env.lookupVariable(Symbols.xxxx.z15667).apply(env.lookupVariable(Symbols.xxxx.z15631).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Symbols.xxxxx.m5896).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z15665).apply(env.lookupVariable(Symbols.xxxx.z15667).apply(env.lookupVariable(Symbols.xxxx.m5656).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.m5666).apply(env.lookupVariable(Symbols.xxxx.m5622).apply(((Sexp) Symbols.xxxxx.z15897).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z15667).apply(env.lookupVariable(Symbols.xxxx.m5636).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z15667).apply(env.lookupVariable(Symbols.xxxx.z15655).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z15667).apply(env.lookupVariable(Symbols.xxxx.z15637).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z15667).apply(env.lookupVariable(Symbols.xxxx.z15833).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((flow = z15923(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flow.getHead());
				return (Flowable) env.lookupVariable(Symbols.xxxx.z15645).apply(Compound.nil, null, globals);
			}
			else if ((flow = z15947(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flow.getHead());
				return env.lookupVariable(Symbols.xxxx.z15641);
			}
			else if ((flow = m5968(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flow.getHead());
				return (Flowable) env.lookupVariable(Symbols.xxxx.z15645).apply(Compound.nil, null, globals);
			}
			else if ((flow = m5992(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flow.getHead());
				// Same nesting as the third branch, except that the list passed to z15665 holds
				// four results and omits the trailing z15667 call on z15833.
				return (Flowable) env.lookupVariable(Symbols.xxxx.m5662).apply(env.lookupVariable(Symbols.xxxx.z15663).apply(env.lookupVariable(Symbols.xxxx.z15667).apply(env.lookupVariable(Symbols.xxxx.z15631).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Symbols.xxxxx.m5896).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z15665).apply(env.lookupVariable(Symbols.xxxx.z15667).apply(env.lookupVariable(Symbols.xxxx.m5656).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.m5666).apply(env.lookupVariable(Symbols.xxxx.m5622).apply(((Sexp) Symbols.xxxxx.z15897).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z15667).apply(env.lookupVariable(Symbols.xxxx.m5636).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z15667).apply(env.lookupVariable(Symbols.xxxx.z15655).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z15667).apply(env.lookupVariable(Symbols.xxxx.z15637).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((flow = z16013(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flow.getHead());
				return (Flowable) env.lookupVariable(Symbols.xxxx.z15645).apply(Compound.nil, null, globals);
			}
			else if ((flow = m6018(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flow.getHead());
				// Like the seventh branch, but the first argument to z15665 is the result of
				// calling z16019 with no arguments instead of z15667 applied to m5656.
				return (Flowable) env.lookupVariable(Symbols.xxxx.m5662).apply(env.lookupVariable(Symbols.xxxx.z15663).apply(env.lookupVariable(Symbols.xxxx.z15667).apply(env.lookupVariable(Symbols.xxxx.z15631).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Symbols.xxxxx.m5896).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z15665).apply(env.lookupVariable(Symbols.xxxx.z16019).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.m5666).apply(env.lookupVariable(Symbols.xxxx.m5622).apply(((Sexp) Symbols.xxxxx.z15897).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z15667).apply(env.lookupVariable(Symbols.xxxx.m5636).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z15667).apply(env.lookupVariable(Symbols.xxxx.z15655).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z15667).apply(env.lookupVariable(Symbols.xxxx.z15637).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((flow = z16021(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flow.getHead());
				return (Flowable) env.lookupVariable(Symbols.xxxx.z15645).apply(Compound.nil, null, globals);
			}
			else if ((flow = m6022(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flow.getHead());
				// The last rule, m6022, yields Compound.nil rather than evaluating a body; its
				// bindings are adjoined but not read here.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
    }
}
