/*
 * Checks that the import list holds an import of EnterpriseServicesNamespace and turns the Option
 * value into a Segment holding a %ComTransaction entry. apply takes exactly one argument, binds it
 * to TlAtom and runs RunQuery. RunQuery first calls ApplyRuleBody, which searches the
 * ImportSegmentVar segment for (%import EnterpriseServicesNamespace) and appends one if none is
 * found. It then maps Option through a chain of keyword tests to a MarshalAtoms transaction value
 * stored as NewOption, and builds the result from that value. The integer labels given to
 * ifinternalfunction, GenericInternalFunction and GenericPromise are dispatched back to ifmethod
 * and call on this same object.
 */
using Zenletia.JLCA.ComInteropRules;
namespace Zenletia.JLCA.ComInteropRules
{
	/// <summary>
	/// A closure whose body is chosen by closureid; only id 0 has a body. It reads Option,
	/// EqualPredicate, Segment and the other ComSymbols names from its captured environment.
	/// </summary>
	public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Branch targets for the ifinternalfunction chains built in RunQuery. Each chain step
		/// names two labels: the first holds the value paired with a matching keyword, and the
		/// second moves on to the next test. For example, if Option is SupportedKeyword, label 1511
		/// fails the RequiresNewKeyword test and goes to 1509, which matches and goes to 1508,
		/// giving TransactionSupported.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			switch (label)
			{
				case 1515:
				{
					// NewOption equalled PlaceholderEmpty, so the result is a Segment built from
					// an empty list.
					flow = env.lookupVariable(ComSymbols.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
					break;
				}

				case 1516:
				{
					// Wraps %ComTransaction(NewOption) in a one-element list and passes that list
					// to Segment.
					flow = env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.PercentComTransaction).apply(env.lookupVariable(ComSymbols.NewOption).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
					break;
				}

				// Labels 1513 and 1514 invert the PlaceholderEmpty test in RunQuery. An equal
				// result gives FALSE, which leads to the empty Segment of 1515.
				case 1513:
				{
					flow = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				}

				case 1514:
				{
					flow = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				}

				case 1511:
				{
					// The second test in the chain runs once Option is not RequiredKeyword.
					flow = env.lookupVariable(ComSymbols.EqualPredicate).apply(env.lookupVariable(ComSymbols.Option).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.RequiresNewKeyword).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1510, 1509, ((Zenletia.Kablok.Runtime.utils.Ifable)this), env, globals));
					break;
				}

				case 1512:
				{
					flow = MarshalAtoms.TransactionRequired;
					break;
				}

				case 1509:
				{
					flow = env.lookupVariable(ComSymbols.EqualPredicate).apply(env.lookupVariable(ComSymbols.Option).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.SupportedKeyword).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1508, 1507, ((Zenletia.Kablok.Runtime.utils.Ifable)this), env, globals));
					break;
				}

				case 1510:
				{
					flow = MarshalAtoms.TransactionRequiresNew;
					break;
				}

				case 1507:
				{
					flow = env.lookupVariable(ComSymbols.EqualPredicate).apply(env.lookupVariable(ComSymbols.Option).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.NotSupportedValue).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1506, 1505, ((Zenletia.Kablok.Runtime.utils.Ifable)this), env, globals));
					break;
				}

				case 1508:
				{
					flow = MarshalAtoms.TransactionSupported;
					break;
				}

				case 1505:
				{
					// The test here is the constant TRUE, so an Option that matches none of the
					// four keywords ends at 1504 and becomes PlaceholderEmpty.
					flow = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1504, 1503, ((Zenletia.Kablok.Runtime.utils.Ifable)this), env, globals));
					break;
				}

				case 1506:
				{
					flow = MarshalAtoms.TransactionNotSupported;
					break;
				}

				case 1503:
				{
					flow = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				}

				case 1504:
				{
					flow = MarshalAtoms.PlaceholderEmpty;
					break;
				}
			}
			return flow;
		}

		/// <summary>
		/// Accepts only a one-element argument list and binds TlAtom to that element in a new
		/// frame. Any other shape, empty list included, returns theEmptyStream, which apply treats
		/// as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame @null = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				@null = @null.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.TlAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return @null;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Runs ApplyRuleBody first and forces it, so the import list is updated before the option
		/// is converted. The result does not depend on ApplyRuleBody's return value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds NewOption to the value chosen by the keyword chain that starts at labels
			// 1512/1511. The chain is forced at once, so the binding exists before the next line
			// looks it up.
			ApplyRuleBody(env, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ComSymbols.NewOption, env.lookupVariable(ComSymbols.EqualPredicate).apply(env.lookupVariable(ComSymbols.Option).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.RequiredKeyword).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1512, 1511, ((Zenletia.Kablok.Runtime.utils.Ifable)this), env, globals)))).forceAllSolutions();
			// Compares NewOption with PlaceholderEmpty. Labels 1514/1513 invert that test, and
			// labels 1516/1515 then build either the %ComTransaction Segment or an empty one.
			return env.lookupVariable(ComSymbols.EqualPredicate).apply(env.lookupVariable(ComSymbols.NewOption).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.PlaceholderEmpty).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1514, 1513, ((Zenletia.Kablok.Runtime.utils.Ifable)this), env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1516, 1515, ((Zenletia.Kablok.Runtime.utils.Ifable)this), env, globals));
		}

		/// <summary>
		/// Takes the head of ImportSegmentVar and tries to find (%import
		/// EnterpriseServicesNamespace) inside it. If it is found, the list is left alone and nil
		/// is returned. Otherwise the import is appended by rebuilding the Segment from the old
		/// list plus the new entry.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp doing = env.lookupVariable(ComSymbols.ImportSegmentVar).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame @null = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((!object.ReferenceEquals(result = MatchSegment(doing, @null, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// The adjoined env is local to this method. The FirstString and SecondString
				// bindings from the match are never read, so this branch changes nothing.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else if ((!object.ReferenceEquals(result = PassFrame(doing, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// PassFrame hands back the empty frame it is given, so this branch runs whenever
				// the search above found nothing.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// appendFunc joins the current ImportSegmentVar contents with a one-element list
				// holding %Import(EnterpriseServicesNamespace). The joined list is wrapped by
				// Segment and stored back into ImportSegmentVar.
				return env.setVariable(ComSymbols.ImportSegmentVar, env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.ImportSegmentVar).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc), env.lookupVariable(ComSymbols.PercentImport).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.EnterpriseServicesNamespace).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// A non-segment value gives no match, because only a SegmentAtom's list is searched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
				return MatchSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentsRecursive(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Searches exp for the first element that matches the import pattern. FirstString is bound
		/// to the prefix that runs from iseg up to the current position. For example, with [a,
		/// (%import ES), b], a fails, the end of the prefix moves to the second element, and the
		/// match binds FirstString to [a] and SecondString to [b].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsRecursive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The SegmentAtom is mutated by setEnd as the loop advances. The FirstString binding
			// therefore always covers the elements before the current exp.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom value = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.FirstString, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)value)));
			// The comma expression advances exp before it calls setEnd, so the prefix end moves to
			// the new position.
			for (; !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); exp = exp.cdr , value.setEnd(exp))
			{
				// The first match is returned at once. It is interleaved with a promise for label
				// 1 that resumes the search after this position, so later matches are produced
				// only when asked for.
				if ((!object.ReferenceEquals(result = MatchPattern(exp, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					return result.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, iseg, startframe, env, globals})));
			}
			// Reached only when exp is nil, which makes MatchPattern return theEmptyStream.
			return MatchPattern(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the element at the current position against the import form. Each resulting
		/// frame is then passed through label 0 so that SecondString is bound to the elements after
		/// it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// SecondString covers every element from exp to the end of the list, because the segment's
		/// end is nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.SecondString, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
			return cframe;
		}

		/// <summary>
		/// Returns a no-match result unless wfeFunctorCheckExpression accepts exp as a
		/// PercentImport form. When it does, the arguments after the functor are checked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComSymbols.PercentImport)), null)))
			{
				return MatchSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument that is equalp to EnterpriseServicesNamespace. The frame
		/// is returned unchanged, since this pattern adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.EnterpriseServicesNamespace))))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Resumes the continuations created above. Label 0 unpacks the state array from
		/// MatchPattern, and label 1 unpacks the one from MatchSegmentsRecursive. The order of the
		/// state entries must match the object arrays built there.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			switch (label)
			{
				case 0:
				{
					flow = BindSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				}

				case 1:
				{
					// Restarts after the matched element from startframe. The new search therefore
					// rebuilds its FirstString binding instead of adding to the earlier one.
					flow = MatchSegmentsRecursive(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
					break;
				}
			}
			return flow;
		}

		/// <summary>
		/// Picks which body apply runs.
		/// </summary>
		private int closureid = 0;

		public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Runs the body for closureid 0 when MatchQuery accepts the arguments. When there is no
		/// match, a CallXOperator exp gives theEmptyStream and a SymbolAtom exp is returned as is.
		/// Any other exp throws, and a null exp gives the "Out of the language" message.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable seed = null;
			switch (closureid)
			{
				case 0:
				{
					seed = MatchQuery(args, env, globals);
					if ((!object.ReferenceEquals(seed, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
						result = RunQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)seed.getHead()), globals);
					break;
				}
			}
			if ((object.ReferenceEquals(seed, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				if ((object.ReferenceEquals(exp, ComSymbols.CallXOperator)))
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((object.ReferenceEquals(exp, null) ? "Out of the language" : exp.ToString()));
			}
			return result;
		}
	}
}
