/*
 * Registers the evaluator's runtime. It seeds primitives into the environment, then builds each
 * special form against the same environment and globals. Each form's solutions are forced at once,
 * so registration runs eagerly in the listed order.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex
{
	public class Loader : FileBase
	{
		/// <summary>
		/// Always returns 1. Primitives are set up before any form is built, and each form is
		/// forced before the next one is constructed.
		/// </summary>
		public int initialize(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Builtins.initializeprimitives(env);
			WarmUpNil(env, globals).forceAllSolutions();
			new PatternMatchForm(env, globals).forceAllSolutions();
			new PropertyMatcher(env, globals).forceAllSolutions();
			new SequenceForm(env, globals).forceAllSolutions();
			new LetForm(env, globals).forceAllSolutions();
			new BeginForm(env, globals).forceAllSolutions();
			// Forms from here on are built by static factories that take a keyword as their first
			// argument, ahead of env and globals.
			QuoteForm.z124419(Keywords.z124495, env, globals).forceAllSolutions();
			SetForm.m24502(Keywords.z124545, env, globals).forceAllSolutions();
			CondForm.m24552(Keywords.z124605, env, globals).forceAllSolutions();
			AndForm.m24612(Keywords.m24656, env, globals).forceAllSolutions();
			OrForm.z124663(Keywords.z124707, env, globals).forceAllSolutions();
			WhenForm.m24714(Keywords.m24758, env, globals).forceAllSolutions();
			UnlessForm.z124765(Keywords.z124809, env, globals).forceAllSolutions();
			CaseForm.m24816(Keywords.m24860, env, globals).forceAllSolutions();
			DoForm.z124867(Keywords.z124911, env, globals).forceAllSolutions();
			LetStarForm.m24918(Keywords.m24962, env, globals).forceAllSolutions();
			NamedLetForm.z124969(Keywords.m25012, env, globals).forceAllSolutions();
			PairTypeConstructor.Register(Keywords.m25066, env, globals).forceAllSolutions();
			ImportForm.z125073(Keywords.m25078, env, globals).forceAllSolutions();
			return 1;
		}

		/// <summary>
		/// Forces the shared nil compound's solutions 40 times and discards the results, then
		/// returns nil so the caller forces it once more.
		/// </summary>
		public Flowable WarmUpNil(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			for (int pass = 0; pass < 40; pass++)
			{
				((Sexp)Compound.nil).forceAllSolutions();
			}
			return Compound.nil;
		}
	}
}
