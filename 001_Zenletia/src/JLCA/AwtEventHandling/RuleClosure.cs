/*
 * Runs one numbered fragment of a rule closure: ifmethod takes a label, evaluates the matching
 * case against the given Environment and Globals, and returns the resulting Flowable. Each case
 * reads variables through env.lookupVariable and calls them with apply on argument lists built by
 * crossing values onto Compound.nil with Compound.consFunc. One case chains an ifinternalfunction
 * that carries two labels from this same switch. Other cases start or finish profiler blocks
 * through the Profiler variable, or build event subscription and unsubscription expressions from a
 * component, an event and a handler.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.AwtEventHandling
{
 public partial class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Chooses work by label alone. Every variable a case reads comes from env, and globals is
		/// passed through to each apply, so the same label can give different results under
		/// different environments.
		/// </summary>
		public override Flowable  ifmethod( int label, Environment env,  Globals globals)
		{
			// Stays null when label matches no case, so an unknown label returns null rather than
			// raising an error.
			Flowable result = null;
			switch (label)
			{

				// Constant cases like this one return the shared Globals.TRUE or Globals.FALSE
				// object directly, without reading env.
				case 3705:
					{
						result = Globals.TRUE;
						break;
					}

				case 3706:
					{
					   // MUtils.theexecuting gets a one-element compound holding FinishBlockSymbol
					   // and the Profiler variable's value, and what it returns is applied to
					   // Compound.nil, an empty argument list.
					   result = MUtils.theexecuting(new Compound(AwtSymbols.FinishBlockSymbol, Compound.nil), env.lookupVariable(AwtSymbols.ProfilerSymbol)).apply(Compound.nil, null, globals);

						break;
					}

				case 3703:
					{
						result = Globals.FALSE;
						break;
					}

				case 3704:
					{
						// Returns the IsProfilingAwt binding itself rather than applying it, so
						// whatever that variable holds becomes the result unchanged.
						result = env.lookupVariable(AwtSymbols.IsProfilingAwtSymbol);
						break;
					}

				case 3701:
					{
						// Builds a two-element list of AwtVarEventName and the result of
						// NameSymbol executed against EventName, then applies EqualPredicate to
						// it. The outcome is flat-mapped into an ifinternalfunction that is given
						// labels 3698 and 3697 of this switch, along with this closure, env and
						// globals.
						result = env.lookupVariable(AwtSymbols.EqualPredicateSymbol).apply((env.lookupVariable(AwtSymbols.AwtVarEventNameSymbol).cross(Compound.consFunc, (MUtils.theexecuting(new Compound(AwtSymbols.NameSymbol, Compound.nil), env.lookupVariable(AwtSymbols.EventNameSymbol)).cross(Compound.consFunc, Compound.nil)))), null, globals).flatmap(new ifinternalfunction(3698, 3697, this, env, globals));
						break;
					}

				case 3702:
					{
						// ResultDefault is returned here and again at 3697, so both cases depend
						// on that one binding.
						result = env.lookupVariable(AwtSymbols.ResultDefaultSymbol);
						break;
					}

				case 3699:
					{
						result = Globals.FALSE;
						break;
					}

				case 3700:
					{
						// Applies NullPredicate to a one-element list holding AwtMethodSender and
						// returns the predicate's outcome as is.
						result = env.lookupVariable(AwtSymbols.NullPredicateSymbol).apply((env.lookupVariable(AwtSymbols.AwtMethodSenderSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
						break;
					}

				case 3697:
					{
						result = env.lookupVariable(AwtSymbols.ResultDefaultSymbol);
						break;
					}

				case 3698:
					{
						// One of the two labels handed on at 3701. It applies Id to GlobalSender,
						// while 3697 above returns ResultDefault instead.
						result = env.lookupVariable(AwtSymbols.IdSymbol).apply(env.lookupVariable(AwtSymbols.GlobalSenderSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
						break;
					}

				case 3695:
					{
						result = Globals.TRUE;
						break;
					}

				case 3696:
					{
					   // Opens a profiler block named by the result of FormatEventName. FormatEventName runs
					   // before StartBlock is applied, so the block opens after the rule has been
					   // evaluated.
					   result = MUtils.theexecuting(new Compound(AwtSymbols.StartBlockSymbol, Compound.nil), env.lookupVariable(AwtSymbols.ProfilerSymbol)).apply((FormatEventName(env, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

						break;
					}

				case 3693:
					{
						result = Globals.FALSE;
						break;
					}

				case 3694:
					{
						result = env.lookupVariable(AwtSymbols.IsProfilingAwtSymbol);
						break;
					}

				case 3691:
					{
						result = Globals.TRUE;
						break;
					}

				case 3692:
					{
					   // Identical to 3706 and 3678, so a change to how blocks are finished has to
					   // be made in all three.
					   result = MUtils.theexecuting(new Compound(AwtSymbols.FinishBlockSymbol, Compound.nil), env.lookupVariable(AwtSymbols.ProfilerSymbol)).apply(Compound.nil, null, globals);

						break;
					}

				case 3689:
					{
						result = Globals.FALSE;
						break;
					}

				case 3690:
					{
						result = env.lookupVariable(AwtSymbols.IsProfilingAwtSymbol);
						break;
					}

				case 3687:
					{
					   // Builds an unsubscription expression with nested applies, innermost first:
					   // Arrow on Component, then Dot of that with Event, then Dot of ClassRefName
					   // with Method, then Param of that Dot, then Call of Id(Handler) with the
					   // Param, then New of the Call, and finally SubtractAssign over the first
					   // Dot and the New.
					   result = env.lookupVariable(AwtSymbols.SubtractAssignSymbol).apply(env.lookupVariable(AwtSymbols.DotSymbol).apply(env.lookupVariable(AwtSymbols.ArrowSymbol).apply(env.lookupVariable(AwtSymbols.ComponentSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.EventSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.NewSymbol).apply(env.lookupVariable(AwtSymbols.CallSymbol).apply(env.lookupVariable(AwtSymbols.IdSymbol).apply(env.lookupVariable(AwtSymbols.HandlerSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.ParamSymbol).apply(env.lookupVariable(AwtSymbols.DotSymbol).apply(env.lookupVariable(AwtSymbols.ClassRefNameSymbol).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.MethodSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

						break;
					}

				case 3688:
					{
					   // Same tree as 3687 but with AddAssign at the root, so the two cases differ
					   // only in that outer function. Their inner structure has to stay in step.
					   result = env.lookupVariable(AwtSymbols.AddAssignSymbol).apply(env.lookupVariable(AwtSymbols.DotSymbol).apply(env.lookupVariable(AwtSymbols.ArrowSymbol).apply(env.lookupVariable(AwtSymbols.ComponentSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.EventSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.NewSymbol).apply(env.lookupVariable(AwtSymbols.CallSymbol).apply(env.lookupVariable(AwtSymbols.IdSymbol).apply(env.lookupVariable(AwtSymbols.HandlerSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.ParamSymbol).apply(env.lookupVariable(AwtSymbols.DotSymbol).apply(env.lookupVariable(AwtSymbols.ClassRefNameSymbol).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.MethodSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

						break;
					}

				case 3685:
					{
					   // Unlike 3687, the event name, handler type and method come from
					   // EventNameTable, and the receiver is Id applied to ThisKeyword rather than
					   // a ClassRefName lookup. Traced, this gives
					   // SubtractAssign(Dot(Arrow(Component), KeyDownName),
					   // New(Call(Id(KeyEventHandlerTypeName), Param(Dot(Id(ThisKeyword),
					   // KeyDownMethod))))).
					   result = env.lookupVariable(AwtSymbols.SubtractAssignSymbol).apply(env.lookupVariable(AwtSymbols.DotSymbol).apply(env.lookupVariable(AwtSymbols.ArrowSymbol).apply(env.lookupVariable(AwtSymbols.ComponentSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (EventNameTable.KeyDownName.cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.NewSymbol).apply(env.lookupVariable(AwtSymbols.CallSymbol).apply(env.lookupVariable(AwtSymbols.IdSymbol).apply((EventNameTable.KeyEventHandlerTypeName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.ParamSymbol).apply(env.lookupVariable(AwtSymbols.DotSymbol).apply(env.lookupVariable(AwtSymbols.IdSymbol).apply((EventNameTable.ThisKeyword.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, (EventNameTable.KeyDownMethod.cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

						break;
					}

				case 3686:
					{
					   // AddAssign counterpart of 3685, built from the same key constants.
					   result = env.lookupVariable(AwtSymbols.AddAssignSymbol).apply(env.lookupVariable(AwtSymbols.DotSymbol).apply(env.lookupVariable(AwtSymbols.ArrowSymbol).apply(env.lookupVariable(AwtSymbols.ComponentSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (EventNameTable.KeyDownName.cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.NewSymbol).apply(env.lookupVariable(AwtSymbols.CallSymbol).apply(env.lookupVariable(AwtSymbols.IdSymbol).apply((EventNameTable.KeyEventHandlerTypeName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.ParamSymbol).apply(env.lookupVariable(AwtSymbols.DotSymbol).apply(env.lookupVariable(AwtSymbols.IdSymbol).apply((EventNameTable.ThisKeyword.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, (EventNameTable.KeyDownMethod.cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

						break;
					}

				case 3683:
					{
					   // Mouse counterpart of 3685. Only three EventNameTable entries change, to
					   // MouseDownName, MouseEventHandlerTypeName and MouseDownMethod, and
					   // ThisKeyword stays.
					   result = env.lookupVariable(AwtSymbols.SubtractAssignSymbol).apply(env.lookupVariable(AwtSymbols.DotSymbol).apply(env.lookupVariable(AwtSymbols.ArrowSymbol).apply(env.lookupVariable(AwtSymbols.ComponentSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (EventNameTable.MouseDownName.cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.NewSymbol).apply(env.lookupVariable(AwtSymbols.CallSymbol).apply(env.lookupVariable(AwtSymbols.IdSymbol).apply((EventNameTable.MouseEventHandlerTypeName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.ParamSymbol).apply(env.lookupVariable(AwtSymbols.DotSymbol).apply(env.lookupVariable(AwtSymbols.IdSymbol).apply((EventNameTable.ThisKeyword.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, (EventNameTable.MouseDownMethod.cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

						break;
					}

				case 3684:
					{
					   // AddAssign form of 3683, built from the same mouse constants.
					   result = env.lookupVariable(AwtSymbols.AddAssignSymbol).apply(env.lookupVariable(AwtSymbols.DotSymbol).apply(env.lookupVariable(AwtSymbols.ArrowSymbol).apply(env.lookupVariable(AwtSymbols.ComponentSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (EventNameTable.MouseDownName.cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.NewSymbol).apply(env.lookupVariable(AwtSymbols.CallSymbol).apply(env.lookupVariable(AwtSymbols.IdSymbol).apply((EventNameTable.MouseEventHandlerTypeName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.ParamSymbol).apply(env.lookupVariable(AwtSymbols.DotSymbol).apply(env.lookupVariable(AwtSymbols.IdSymbol).apply((EventNameTable.ThisKeyword.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, (EventNameTable.MouseDownMethod.cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

						break;
					}

				case 3681:
					{
						result = Globals.TRUE;
						break;
					}

				case 3682:
					{
					   // Like 3696, but the block name comes from EvaluateQuery. Its result is
					   // consed into a one-element argument list before StartBlock is applied.
					   result = MUtils.theexecuting(new Compound(AwtSymbols.StartBlockSymbol, Compound.nil), env.lookupVariable(AwtSymbols.ProfilerSymbol)).apply((EvaluateQuery(env, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

						break;
					}

				case 3679:
					{
						result = Globals.FALSE;
						break;
					}

				case 3680:
					{
						result = env.lookupVariable(AwtSymbols.IsProfilingAwtSymbol);
						break;
					}

				case 3677:
					{
						result = Globals.TRUE;
						break;
					}

				case 3678:
					{
					   result = MUtils.theexecuting(new Compound(AwtSymbols.FinishBlockSymbol, Compound.nil), env.lookupVariable(AwtSymbols.ProfilerSymbol)).apply(Compound.nil, null, globals);

						break;
					}

				case 3675:
					{
						result = Globals.FALSE;
						break;
					}

				case 3676:
					{
						result = env.lookupVariable(AwtSymbols.IsProfilingAwtSymbol);
						break;
					}

				case 3673:
					{
						// Execute2 and ExpandQuery form a pair. Which one runs depends on the
						// paired condition label.
						result = Execute2(env, globals);
						break;
					}

				case 3674:
					{
						result = ExpandQuery(env, globals);
						break;
					}

				case 3671:
					{
						result = Globals.FALSE;
						break;
					}

				case 3672:
					{
						// Applies IsClass to a one-element list holding ClassHandle and returns
						// that predicate's outcome as the Flowable.
						result = env.lookupVariable(AwtSymbols.IsClassSymbol).apply((env.lookupVariable(AwtSymbols.ClassHandleSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
						break;
					}

				case 3669:
					{
						// Returns the shared EventNameTable.EmptyString object. It is paired with
						// 3670, which returns the Method variable's value.
						result = EventNameTable.EmptyString;
						break;
					}

				case 3670:
					{
						result = env.lookupVariable(AwtSymbols.MethodSymbol);
						break;
					}

				case 3667:
					{
						result = Globals.TRUE;
						break;
					}

				case 3668:
					{
					   // Third StartBlock variant, with the name taken from RewriteRule. As in
					   // 3696, the name is computed before the profiler call is applied.
					   result = MUtils.theexecuting(new Compound(AwtSymbols.StartBlockSymbol, Compound.nil), env.lookupVariable(AwtSymbols.ProfilerSymbol)).apply((RewriteRule(env, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

						break;
					}

				case 3665:
					{
						result = Globals.FALSE;
						break;
					}

				case 3666:
					{
						result = env.lookupVariable(AwtSymbols.IsProfilingAwtSymbol);
						break;
					}
			}
			return result;
		}
	}
}
