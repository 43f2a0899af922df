/*
 * Pattern-matching clauses that test whether an s-expression has a given functor and argument
 * shape, and return a stream of binding frames (the empty stream means no match). Each entry point
 * checks the functor with WfeHelper and passes the argument list to an *_args method. That method
 * binds the head argument into the current frame and runs a filter, which evaluates an is_system
 * test in the environment extended by that frame. It then flatmaps the surviving frames through a
 * GenericInternalFunction whose numeric tag and extra values carry the rest of the list forward.
 * Frames are threaded through addBinding, so each step's bindings build on the earlier ones.
 */
namespace Zenletia.JLCA.Maps
{
	
	using System;
	using Runtime = Zenletia.Kablok.Runtime;
	using cons = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	
	public partial class com_ms_fx_FxText_insert : Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Wildcard matcher that accepts any expression and returns the incoming frame unchanged as
		/// a one-frame result.
		/// </summary>
		public Runtime.evaluator.streams.Flowable match_any(Runtime.parser.sexpressions.Sexp expr, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Runtime.evaluator.streams.Flowable insert(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.streams.Flowable tempVar = Runtime.evaluator.streams.KStream.theEmptyStream;
			// A null result from the functor check means exp is not a compound headed by the
			// insert functor, so the empty stream is kept.
			Runtime.parser.sexpressions.compounds.Compound tempCast = (Runtime.parser.sexpressions.compounds.Compound) Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, _Free_variable_names.xxxx._insert);
			if (tempCast != null)
			{
				tempVar = insert_args(tempCast.cdr, cframe, env, globals);
			}
			return tempVar;
		}
		
		/// <summary>
		/// Matches the first argument, then hands each surviving frame to the continuation tagged
		/// 21. That continuation gets the remaining arguments, env and globals. For an empty
		/// argument list the result is the empty stream, so a call with no arguments never matches.
		/// </summary>
		public Runtime.evaluator.streams.Flowable insert_args(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.streams.Flowable tempVar;
			if ((object) exp != (object) cons.nil)
			{
				// bind_arg is called first so that filter_arg's test sees the argument under the
				// eval_exp_BT_LBT_RBT name.
				Runtime.evaluator.streams.Flowable matches = filter_arg(bind_arg(exp.car, cframe, env, globals), env, globals);
				object[] extravars = new object[]{exp.cdr, env, globals};
				// flatmap applies the function to every frame in matches and concatenates the
				// results, so alternative bindings are all explored.
				tempVar = matches.flatmap(new Runtime.utils.GenericInternalFunction((Runtime.utils.DelayedCallInterface) this, 21, extravars));
			}
			else
			{
				tempVar = Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return tempVar;
		}
		
		/// <summary>
		/// Matches only a one-element list; it binds that element to e and keeps the frame if the
		/// is_system test passes.
		/// </summary>
		public Runtime.evaluator.streams.Flowable insert_last_arg(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.streams.Flowable tempVar;
			// Example: (a) has a nil cdr and is matched with e bound to a, while (a b) and the
			// empty list give the empty stream.
			if ((object) exp != (object) cons.nil && (object) exp.cdr == (object) cons.nil)
			{
				tempVar = filter_last_arg(bind_last_arg(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				tempVar = Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return tempVar;
		}
		
		/// <summary>
		/// Turns the test's stream into a match decision. An empty test result means no match. A
		/// one-value result keeps matchresult unless that value is FALSE. A multi-value result is
		/// flatmapped through the continuation tagged 20, which receives matchresult.
		/// </summary>
		public Runtime.evaluator.streams.Flowable filter_last_arg(Runtime.evaluator.streams.Flowable matchresult, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			// If binding already failed, the test is skipped entirely, since there is no frame to
			// adjoin.
			if (( object) matchresult == ( object) Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The cast relies on matchresult being a single frame here, as bind_last_arg returns
			// the frame itself.
			Runtime.evaluator.streams.Flowable result = test_last_arg(env.adjoin((Runtime.evaluator.environments.Frame) matchresult), globals);
			if (( object) result == ( object) Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				result = Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				// The comparison is by reference against Globals.FALSE, so only that exact object
				// counts as a failed test.
				if (( object) result != ( object) Runtime.evaluator.Globals.FALSE)
				{
					result = matchresult;
				}
				else
				{
					result = Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				object[] extravars = new object[]{matchresult};
				// Several test values mean several outcomes, so each one is resolved by the tagged
				// continuation with the original frame passed along.
				result = result.flatmap(new Runtime.utils.GenericInternalFunction((Runtime.utils.DelayedCallInterface) this, 20, extravars));
			}
			return result;
		}
		
		/// <summary>
		/// Builds the call is_system(e, empty_list()) as a cons list. It looks up e, is_system and
		/// empty_list in env, which must already contain the frame from bind_last_arg.
		/// </summary>
		public Runtime.evaluator.streams.Flowable test_last_arg(Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.streams.Flowable def;
			Runtime.evaluator.streams.Flowable argument1;
			Runtime.evaluator.streams.Flowable argument2;
			Runtime.evaluator.streams.Flowable argument3;
			def = env.lookupVariable(_Free_variable_names.xxxx.is_system);
			argument1 = env.lookupVariable(_Free_variable_names.xxxx.e);
			// empty_list is applied to nil, meaning it is called with no arguments, before being
			// placed as the second argument.
			argument2 = env.lookupVariable(_Free_variable_names.xxxx.empty_list).apply(cons.nil, null, globals);
			argument3 = cons.nil;
			// cross with consFunc conses each value of the left stream onto each value of the
			// right. The argument list is therefore built from the tail, with argument3 as the nil
			// terminator, and may expand into several lists.
			return def.apply(argument1.cross(cons.consFunc, argument2.cross(cons.consFunc, argument3)), null, globals);
		}
		
		/// <summary>
		/// addBinding returns the extended frame, and that frame is both stored back and returned
		/// as the result stream.
		/// </summary>
		public Runtime.evaluator.streams.Flowable bind_last_arg(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(_Free_variable_names.xxxx.e, (Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Same decision logic as filter_last_arg, applied to the test_arg result. Multi-value
		/// outcomes go to the continuation tagged 19.
		/// </summary>
		public Runtime.evaluator.streams.Flowable filter_arg(Runtime.evaluator.streams.Flowable matchresult, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if (( object) matchresult == ( object) Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// env.adjoin layers the candidate frame over env so that test_arg can look up
			// eval_exp_BT_LBT_RBT.
			Runtime.evaluator.streams.Flowable result = test_arg(env.adjoin((Runtime.evaluator.environments.Frame) matchresult), globals);
			if (( object) result == ( object) Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				result = Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				if (( object) result != ( object) Runtime.evaluator.Globals.FALSE)
				{
					result = matchresult;
				}
				else
				{
					result = Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				object[] extravars = new object[]{matchresult};
				result = result.flatmap(new Runtime.utils.GenericInternalFunction((Runtime.utils.DelayedCallInterface) this, 19, extravars));
			}
			return result;
		}
		
		/// <summary>
		/// Builds is_system(eval_exp_BT_LBT_RBT, append(exp_value)). exp_value is a fixed
		/// expression taken from _Free_variable_names, not from the matched input.
		/// </summary>
		public Runtime.evaluator.streams.Flowable test_arg(Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.streams.Flowable def;
			Runtime.evaluator.streams.Flowable argument1;
			Runtime.evaluator.streams.Flowable argument2;
			Runtime.evaluator.streams.Flowable argument3;
			def = env.lookupVariable(_Free_variable_names.xxxx.is_system);
			argument1 = env.lookupVariable(_Free_variable_names.xxxx.eval_exp_BT_LBT_RBT);
			// append receives a one-element list holding exp_value, and its results become the
			// second argument.
			argument2 = env.lookupVariable(_Free_variable_names.xxxx.append).apply(((Runtime.parser.sexpressions.Sexp) _Free_variable_names.xxxxx.exp_value).cross(cons.consFunc, cons.nil), null, globals);
			argument3 = cons.nil;
			return def.apply(argument1.cross(cons.consFunc, argument2.cross(cons.consFunc, argument3)), null, globals);
		}
		
		/// <summary>
		/// Binds the current argument under eval_exp_BT_LBT_RBT, the name test_arg reads back.
		/// </summary>
		public Runtime.evaluator.streams.Flowable bind_arg(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(_Free_variable_names.xxxx.eval_exp_BT_LBT_RBT, (Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Entry point for the insert_exp_INT functor. It works like insert but routes the
		/// arguments to insert_exp_INT_args.
		/// </summary>
		public Runtime.evaluator.streams.Flowable insert_exp_INT(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.streams.Flowable tempVar = Runtime.evaluator.streams.KStream.theEmptyStream;
			Runtime.parser.sexpressions.compounds.Compound tempCast = (Runtime.parser.sexpressions.compounds.Compound) Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, _Free_variable_names.xxxx._insert_exp_INT);
			if (tempCast != null)
			{
				tempVar = insert_exp_INT_args(tempCast.cdr, cframe, env, globals);
			}
			return tempVar;
		}
		
		/// <summary>
		/// Here the first argument is not tested but must itself match the eval_INT pattern through
		/// match_pair. Each resulting frame is flatmapped through the continuation tagged 18 with
		/// the rest of the list.
		/// </summary>
		public Runtime.evaluator.streams.Flowable insert_exp_INT_args(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.streams.Flowable tempVar;
			if ((object) exp != (object) cons.nil)
			{
				// match_pair yields either the extended frame or the empty stream, so flatmap over
				// it runs the continuation at most once.
				Runtime.evaluator.streams.Flowable matches = match_pair(exp.car, cframe, env, globals);
				object[] extravars = new object[]{exp.cdr, env, globals};
				tempVar = matches.flatmap(new Runtime.utils.GenericInternalFunction((Runtime.utils.DelayedCallInterface) this, 18, extravars));
			}
			else
			{
				tempVar = Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return tempVar;
		}
		
		/// <summary>
		/// Handles the arguments after the first for insert_exp_INT. It binds and tests the head
		/// like insert_args, then continues with the tail via the continuation tagged 17. An empty
		/// remainder gives the empty stream.
		/// </summary>
		public Runtime.evaluator.streams.Flowable insert_exp_INT_rest_args(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.streams.Flowable tempVar;
			if ((object) exp != (object) cons.nil)
			{
				Runtime.evaluator.streams.Flowable matches = filter_exp_INT_arg(bind_exp_INT_arg(exp.car, cframe, env, globals), env, globals);
				object[] extravars = new object[]{exp.cdr, env, globals};
				tempVar = matches.flatmap(new Runtime.utils.GenericInternalFunction((Runtime.utils.DelayedCallInterface) this, 17, extravars));
			}
			else
			{
				tempVar = Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return tempVar;
		}
		
		/// <summary>
		/// Single-element counterpart for the insert_exp_INT argument chain. It follows the same
		/// nil-cdr rule as insert_last_arg.
		/// </summary>
		public Runtime.evaluator.streams.Flowable insert_exp_INT_last_arg(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.streams.Flowable tempVar;
			if ((object) exp != (object) cons.nil && (object) exp.cdr == (object) cons.nil)
			{
				tempVar = filter_exp_INT_last_arg(bind_exp_INT_last_arg(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				tempVar = Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return tempVar;
		}
		
		/// <summary>
		/// Same accept, reject or flatmap logic as filter_last_arg. Multi-value outcomes use the
		/// continuation tagged 16.
		/// </summary>
		public Runtime.evaluator.streams.Flowable filter_exp_INT_last_arg(Runtime.evaluator.streams.Flowable matchresult, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if (( object) matchresult == ( object) Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The frame from bind_exp_INT_last_arg supplies e for the test.
			Runtime.evaluator.streams.Flowable result = test_exp_INT_last_arg(env.adjoin((Runtime.evaluator.environments.Frame) matchresult), globals);
			if (( object) result == ( object) Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				result = Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				if (( object) result != ( object) Runtime.evaluator.Globals.FALSE)
				{
					result = matchresult;
				}
				else
				{
					result = Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				object[] extravars = new object[]{matchresult};
				result = result.flatmap(new Runtime.utils.GenericInternalFunction((Runtime.utils.DelayedCallInterface) this, 16, extravars));
			}
			return result;
		}
		
		/// <summary>
		/// Builds the same is_system(e, empty_list()) call as test_last_arg.
		/// </summary>
		public Runtime.evaluator.streams.Flowable test_exp_INT_last_arg(Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.streams.Flowable def;
			Runtime.evaluator.streams.Flowable argument1;
			Runtime.evaluator.streams.Flowable argument2;
			Runtime.evaluator.streams.Flowable argument3;
			def = env.lookupVariable(_Free_variable_names.xxxx.is_system);
			argument1 = env.lookupVariable(_Free_variable_names.xxxx.e);
			argument2 = env.lookupVariable(_Free_variable_names.xxxx.empty_list).apply(cons.nil, null, globals);
			argument3 = cons.nil;
			return def.apply(argument1.cross(cons.consFunc, argument2.cross(cons.consFunc, argument3)), null, globals);
		}
		
		/// <summary>
		/// Binds the final argument under e so that test_exp_INT_last_arg can find it.
		/// </summary>
		public Runtime.evaluator.streams.Flowable bind_exp_INT_last_arg(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(_Free_variable_names.xxxx.e, (Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Same logic as filter_arg for the insert_exp_INT chain. Multi-value outcomes go to the
		/// continuation tagged 15.
		/// </summary>
		public Runtime.evaluator.streams.Flowable filter_exp_INT_arg(Runtime.evaluator.streams.Flowable matchresult, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if (( object) matchresult == ( object) Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Runtime.evaluator.streams.Flowable result = test_exp_INT_arg(env.adjoin((Runtime.evaluator.environments.Frame) matchresult), globals);
			if (( object) result == ( object) Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				result = Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				if (( object) result != ( object) Runtime.evaluator.Globals.FALSE)
				{
					result = matchresult;
				}
				else
				{
					result = Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				object[] extravars = new object[]{matchresult};
				result = result.flatmap(new Runtime.utils.GenericInternalFunction((Runtime.utils.DelayedCallInterface) this, 15, extravars));
			}
			return result;
		}
		
		/// <summary>
		/// Builds the same is_system(eval_exp_BT_LBT_RBT, append(exp_value)) call as test_arg.
		/// </summary>
		public Runtime.evaluator.streams.Flowable test_exp_INT_arg(Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.streams.Flowable def;
			Runtime.evaluator.streams.Flowable argument1;
			Runtime.evaluator.streams.Flowable argument2;
			Runtime.evaluator.streams.Flowable argument3;
			def = env.lookupVariable(_Free_variable_names.xxxx.is_system);
			argument1 = env.lookupVariable(_Free_variable_names.xxxx.eval_exp_BT_LBT_RBT);
			argument2 = env.lookupVariable(_Free_variable_names.xxxx.append).apply(((Runtime.parser.sexpressions.Sexp) _Free_variable_names.xxxxx.exp_value).cross(cons.consFunc, cons.nil), null, globals);
			argument3 = cons.nil;
			return def.apply(argument1.cross(cons.consFunc, argument2.cross(cons.consFunc, argument3)), null, globals);
		}
		
		/// <summary>
		/// Binds the argument under eval_exp_BT_LBT_RBT for test_exp_INT_arg.
		/// </summary>
		public Runtime.evaluator.streams.Flowable bind_exp_INT_arg(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(_Free_variable_names.xxxx.eval_exp_BT_LBT_RBT, (Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Matches a compound headed by the eval_INT functor and destructures its arguments. A
		/// non-compound or a different functor yields the empty stream.
		/// </summary>
		public Runtime.evaluator.streams.Flowable match_pair(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.streams.Flowable tempVar = Runtime.evaluator.streams.KStream.theEmptyStream;
			Runtime.parser.sexpressions.compounds.Compound tempCast = (Runtime.parser.sexpressions.compounds.Compound) Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, _Free_variable_names.xxxx._eval_INT);
			if (tempCast != null)
			{
				tempVar = match_pair_args(tempCast.cdr, cframe, env, globals);
			}
			return tempVar;
		}
		
		public Runtime.evaluator.streams.Flowable match_pair_args(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.streams.Flowable tempVar;
			// Only exactly two arguments match. Example: (x y) binds bpt_D to x and ipv_value to
			// y, while (x) or (x y z) gives the empty stream with no bindings.
			if (exp.Length() == 2)
			{
				// The head is bound before exp is advanced, so exp.car refers to the first
				// argument here and to the second on the next binding.
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(_Free_variable_names.xxxx.bpt_D, (Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(_Free_variable_names.xxxx.ipv_value, (Runtime.evaluator.streams.Flowable) exp.car));
				tempVar = cframe;
			}
			else
			{
				tempVar = Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return tempVar;
		}
		
		/// <summary>
		/// Matches the same insert functor as insert but sends the arguments through the _other_
		/// chain. The two can be tried as alternatives on one expression.
		/// </summary>
		public Runtime.evaluator.streams.Flowable insert_other(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.streams.Flowable tempVar = Runtime.evaluator.streams.KStream.theEmptyStream;
			Runtime.parser.sexpressions.compounds.Compound tempCast = (Runtime.parser.sexpressions.compounds.Compound) Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, _Free_variable_names.xxxx._insert);
			if (tempCast != null)
			{
				tempVar = insert_other_args(tempCast.cdr, cframe, env, globals);
			}
			return tempVar;
		}
		
		/// <summary>
		/// Binds and filters the first argument through bind_other_arg and filter_other_arg, then
		/// flatmaps through the continuation tagged 14 with the remaining arguments. An empty
		/// argument list fails.
		/// </summary>
		public Runtime.evaluator.streams.Flowable insert_other_args(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.streams.Flowable tempVar;
			if ((object) exp != (object) cons.nil)
			{
				Runtime.evaluator.streams.Flowable matches = filter_other_arg(bind_other_arg(exp.car, cframe, env, globals), env, globals);
				object[] extravars = new object[]{exp.cdr, env, globals};
				tempVar = matches.flatmap(new Runtime.utils.GenericInternalFunction((Runtime.utils.DelayedCallInterface) this, 14, extravars));
			}
			else
			{
				tempVar = Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return tempVar;
		}
		
		/// <summary>
		/// Matches only a one-element list through bind_other_last_arg and filter_other_last_arg.
		/// Any other length yields the empty stream.
		/// </summary>
		public Runtime.evaluator.streams.Flowable insert_other_last_arg(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.streams.Flowable tempVar;
			if ((object) exp != (object) cons.nil && (object) exp.cdr == (object) cons.nil)
			{
				tempVar = filter_other_last_arg(bind_other_last_arg(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				tempVar = Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return tempVar;
		}
	}
}
