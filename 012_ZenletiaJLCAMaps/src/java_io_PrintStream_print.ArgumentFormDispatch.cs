/*
 * Picks an output expression for a pattern by trying a fixed sequence of matchers in order and
 * building the result from the first one that succeeds. m26400 reads the pattern from the
 * environment and calls each matcher with an empty frame. On success it extends the environment
 * with the frame the match produced before building. Most branches build through one of two shared
 * templates, ExpandFirstForm or ExpandSecondForm, and the second differs between branches only in
 * its last argument, which the caller supplies as a delegate. All building looks up names in the
 * environment and applies them to argument lists chained with the cons function and ending in nil,
 * so every looked-up name must be bound.
 */
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx;
using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx;
namespace Zenletia.JLCA.Maps
{

	/// <summary>
	/// Rewrites java.io.PrintStream.print calls according to the form of their argument.
	///</summary>
	public partial class java_io_PrintStream_print : ClosureAtom
	{
		/// <summary>
		/// Used with cross to put a value in front of a list; each argument list here ends in
		/// EmptyTail.
		/// </summary>
		private static InternalFunction ConsFunction
		{
			get { return (InternalFunction)Compound.consFunc; }
		}

		private static Flowable EmptyTail
		{
			get { return (Flowable)Compound.nil; }
		}

		/// <summary>
		/// The same nil as EmptyTail, typed as Compound for the no-argument form
		/// apply(EmptyArguments, ...).
		/// </summary>
		private static Compound EmptyArguments
		{
			get { return (Compound)Compound.nil; }
		}

		/// <summary>
		/// Matchers signal failure by returning the shared KStream.theEmptyStream. Casting both
		/// sides to object forces a reference comparison, so any other stream instance counts as a
		/// match whatever its contents.
		/// </summary>
		private static bool IsMatch(Flowable match)
		{
			return (object)match != (object)KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns the expansion for the first matcher that succeeds, and Globals.FALSE when none
		/// does. Because the tests run in a fixed order, earlier matchers take precedence whenever
		/// several would match the same pattern.
		/// </summary>
		public Flowable m26400(Environment env, Globals globals)
		{
			// The pattern is the head of the value bound to Symbols.m20458, not that value itself.
			Sexp pattern = env.lookupVariable(Symbols.m20458).getHead();
			Flowable match = null;
			// Every matcher starts from this empty frame, so bindings from a failed attempt never
			// carry into the next one.
			Frame emptyFrame = PairFrame.nil;
			if (IsMatch(match = z126409(pattern, emptyFrame, env, globals))) {
				// Only the first frame in the match stream is used; adjoining it makes the matched
				// bindings visible to the lookups in the expansion helpers.
				env = env.adjoin((Frame)(object)match.getHead());
				return ExpandFirstForm(env, globals);
			} else if (IsMatch(match = z126415(pattern, emptyFrame, env, globals))) {
				env = env.adjoin((Frame)(object)match.getHead());
				// The lambda reads env after it has been reassigned to the adjoined environment,
				// so z121743 is resolved with the match's bindings and is then called with no
				// arguments.
				return ExpandSecondForm(env, globals, () => env.lookupVariable(Symbols.z121743).apply(EmptyArguments, (Flowable)null, globals));
			} else if (IsMatch(match = m26424(pattern, emptyFrame, env, globals))) {
				env = env.adjoin((Frame)(object)match.getHead());
				return ExpandFirstForm(env, globals);
			} else if (IsMatch(match = m26430(pattern, emptyFrame, env, globals))) {
				env = env.adjoin((Frame)(object)match.getHead());
				return ExpandSecondForm(env, globals, () => env.lookupVariable(Symbols.z121035).apply(EmptyArguments, (Flowable)null, globals));
			} else if (IsMatch(match = z126439(pattern, emptyFrame, env, globals))) {
				env = env.adjoin((Frame)(object)match.getHead());
				return ExpandFirstForm(env, globals);
			} else if (IsMatch(match = z126445(pattern, emptyFrame, env, globals))) {
				env = env.adjoin((Frame)(object)match.getHead());
				return ExpandSecondForm(env, globals, () => env.lookupVariable(Symbols.m20494).apply(EmptyArguments, (Flowable)null, globals));
			} else if (IsMatch(match = z126455(pattern, emptyFrame, env, globals))) {
				env = env.adjoin((Frame)(object)match.getHead());
				return ExpandFirstForm(env, globals);
			} else if (IsMatch(match = z126461(pattern, emptyFrame, env, globals))) {
				env = env.adjoin((Frame)(object)match.getHead());
				return ExpandSecondForm(env, globals, () => env.lookupVariable(Symbols.m20486).apply(EmptyArguments, (Flowable)null, globals));
			} else if (IsMatch(match = z126471(pattern, emptyFrame, env, globals))) {
				env = env.adjoin((Frame)(object)match.getHead());
				return ExpandFirstForm(env, globals);
			} else if (IsMatch(match = z126477(pattern, emptyFrame, env, globals))) {
				env = env.adjoin((Frame)(object)match.getHead());
				return ExpandSecondForm(env, globals, () => env.lookupVariable(Symbols.m21796).apply(EmptyArguments, (Flowable)null, globals));
			} else if (IsMatch(match = z126487(pattern, emptyFrame, env, globals))) {
				env = env.adjoin((Frame)(object)match.getHead());
				return ExpandFirstForm(env, globals);
			} else if (IsMatch(match = z126493(pattern, emptyFrame, env, globals))) {
				env = env.adjoin((Frame)(object)match.getHead());
				return ExpandSecondForm(env, globals, () => env.lookupVariable(Symbols.m21782).apply(EmptyArguments, (Flowable)null, globals));
			} else if (IsMatch(match = m26502(pattern, emptyFrame, env, globals))) {
				env = env.adjoin((Frame)(object)match.getHead());
				return ExpandFirstForm(env, globals);
			} else if (IsMatch(match = m26508(pattern, emptyFrame, env, globals))) {
				env = env.adjoin((Frame)(object)match.getHead());
				// This is the only branch whose last argument nests calls: z120839 is applied to
				// two items, m20462 of literal m20840, then literal m984.
				return ExpandSecondForm(env, globals, () => env.lookupVariable(Symbols.z120839).apply(
					env.lookupVariable(Symbols.m20462).apply(((Sexp)Literals.m20840).cross(ConsFunction, EmptyTail), (Flowable)null, globals)
						.cross(ConsFunction, ((Sexp)Literals.m984).cross(ConsFunction, EmptyTail)),
					(Flowable)null, globals));
			} else if (IsMatch(match = z126517(pattern, emptyFrame, env, globals))) {
				env = env.adjoin((Frame)(object)match.getHead());
				return ExpandFirstForm(env, globals);
			} else if (IsMatch(match = z126523(pattern, emptyFrame, env, globals))) {
				env = env.adjoin((Frame)(object)match.getHead());
				return ExpandSecondForm(env, globals, () => env.lookupVariable(Symbols.m20462).apply(((Sexp)Literals.z193).cross(ConsFunction, EmptyTail), (Flowable)null, globals));
			} else if (IsMatch(match = m26532(pattern, emptyFrame, env, globals))) {
				env = env.adjoin((Frame)(object)match.getHead());
				// Hands the extended environment to z126533 instead of either template.
				return z126533(env, globals);
			} else if (IsMatch(match = m26540(pattern, emptyFrame, env, globals))) {
				env = env.adjoin((Frame)(object)match.getHead());
				return ExpandSecondForm(env, globals, () => env.lookupVariable(Symbols.m20462).apply(((Sexp)Literals.z1983).cross(ConsFunction, EmptyTail), (Flowable)null, globals));
			} else if (IsMatch(match = z126541(pattern, emptyFrame, env, globals))) {
				env = env.adjoin((Frame)(object)match.getHead());
				// This branch matches but yields the empty list, which is distinct from the FALSE
				// returned when nothing matches.
				return Compound.nil;
			} else {
				return Globals.FALSE;
			}
		}

		private static Flowable ExpandFirstForm(Environment env, Globals globals)
		{
			// Calls m20526 with a two-element list. The first element is m20490 applied to the
			// m20488 result for the value of m20470, followed by literal m13296. The second is
			// m20528 applied to the m20488 result for the value of z120529. m20470 and z120529 are
			// read as values, not called, so the environment as extended by the caller must bind
			// them.
			return env.lookupVariable(Symbols.m20526).apply(
				env.lookupVariable(Symbols.m20490).apply(
					env.lookupVariable(Symbols.m20488).apply(env.lookupVariable(Symbols.m20470).cross(ConsFunction, EmptyTail), (Flowable)null, globals)
						.cross(ConsFunction, ((Sexp)Literals.m13296).cross(ConsFunction, EmptyTail)),
					(Flowable)null, globals)
					.cross(ConsFunction,
						env.lookupVariable(Symbols.m20528).apply(
							env.lookupVariable(Symbols.m20488).apply(env.lookupVariable(Symbols.z120529).cross(ConsFunction, EmptyTail), (Flowable)null, globals)
								.cross(ConsFunction, EmptyTail),
							(Flowable)null, globals)
							.cross(ConsFunction, EmptyTail)),
				(Flowable)null, globals);
		}

		private static Flowable ExpandSecondForm(Environment env, Globals globals, System.Func<Flowable> lastArgument)
		{
			// Calls z120789 with five arguments. These are FALSE, then m20790 of three no-argument
			// calls, then literal m13296, then z120793 wrapping a three-element z120835 call, then
			// m20462 of literal z151. Because lastArgument is a delegate, the caller's value is
			// computed at its place in z120835's list, after m20836 and z120837 have been called.
			// z120837 receives the result of MUtils.theexecuting on a one-element compound headed
			// by m20838 and the value of z120529.
			return env.lookupVariable(Symbols.z120789).apply(
				((Sexp)Globals.FALSE).cross(ConsFunction,
					env.lookupVariable(Symbols.m20790).apply(
						env.lookupVariable(Symbols.z120791).apply(EmptyArguments, (Flowable)null, globals).cross(ConsFunction,
							env.lookupVariable(Symbols.m20834).apply(EmptyArguments, (Flowable)null, globals).cross(ConsFunction,
								env.lookupVariable(Symbols.m20792).apply(EmptyArguments, (Flowable)null, globals).cross(ConsFunction, EmptyTail))),
						(Flowable)null, globals)
						.cross(ConsFunction,
							((Sexp)Literals.m13296).cross(ConsFunction,
								env.lookupVariable(Symbols.z120793).apply(
									env.lookupVariable(Symbols.z120835).apply(
										env.lookupVariable(Symbols.m20836).apply(EmptyArguments, (Flowable)null, globals).cross(ConsFunction,
											env.lookupVariable(Symbols.z120837).apply(
												MUtils.theexecuting(new Compound((Sexp)Symbols.m20838, EmptyArguments), env.lookupVariable(Symbols.z120529)).cross(ConsFunction, EmptyTail),
												(Flowable)null, globals)
												.cross(ConsFunction, lastArgument().cross(ConsFunction, EmptyTail))),
										(Flowable)null, globals)
										.cross(ConsFunction, EmptyTail),
									(Flowable)null, globals)
									.cross(ConsFunction,
										env.lookupVariable(Symbols.m20462).apply(((Sexp)Literals.z151).cross(ConsFunction, EmptyTail), (Flowable)null, globals)
											.cross(ConsFunction, EmptyTail))))),
				(Flowable)null, globals);
		}
	}


}
