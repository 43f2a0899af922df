/*
 * Matches the single argument of a call against three shapes in a fixed order and returns a result
 * for the first shape that matches. apply binds the argument list to a pattern variable.
 * EffectsSpecAction then takes the head of that binding and tries InSetValueBvrAction, then
 * InSetCompleteBvrAction, then DefaultAction. Each matcher threads a Frame of bindings and returns
 * it, or returns KStream.theEmptyStream on failure. The caller adjoins the first frame to the
 * environment before it reads bound variables. Multi-step matches continue through flatmap with a
 * GenericInternalFunction whose label is sent back to this class through call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure whose captured environment, this.env, is the base that apply extends with the
	/// argument bindings for each call.
	/// </summary>
	public class com_ms_dxmedia_MontageBvr_setCOMBvr : ClosureAtom
	{
		public com_ms_dxmedia_MontageBvr_setCOMBvr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		/// <summary>
		/// apply. 
		/// </summary>
		/// <param name="args">arguments</param>
		/// <param name="exp">s-expression</param>
		/// <param name="globals">global environment</param>
		/// <returns>a flowable result</returns>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			// Binds the incoming argument list to the pattern variable z166705 on top of the
			// captured environment. EffectsSpecAction reads z166705 back from this returned env,
			// so this env is the one that must be passed on.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.z166705, args, this.env);
			return 
				  EffectsSpecAction(env, globals);
		}

		/// <summary>
		/// effects-spec-action,
		/// </summary>
		/// <param name="env">environment</param>
		/// <param name="globals">global environment</param>
		/// <returns>a flowable result</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EffectsSpecAction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the bound value is matched, so the expression is expected as the
			// first element of the argument list.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Symbols.z166705).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flst = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;

			// Order matters: the set-value shape is tried before the complete shape, and the first
			// success ends the search, so only one branch runs. Only the first frame of a result
			// (getHead) is used, and any later solutions are ignored.
			if ((flst = InSetValueBvrAction(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the frame makes the match bindings (z166775, z166751, z166743)
				// visible. The result is the value of z166709 read through the extended
				// environment.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flst.getHead());
				return 
				  env.lookupVariable(Symbols.z166709);
			}
			else
			{
				if ((flst = InSetCompleteBvrAction(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flst.getHead());
					// The value bound to m66784 is applied as a function with an empty argument
					// list, and its result is returned.
					return env.lookupVariable(Symbols.m66784).apply(Compound.nil, null, globals);
				}
				else
				{
					// Last resort: DefaultAction hands back the frame it is given, here
					// PairFrame.nil. This branch therefore succeeds whenever that frame differs
					// from the empty stream, and it yields Compound.nil.
					if ((flst = DefaultAction(expr, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flst.getHead());
						return Compound.nil;

					}
					else return Globals.FALSE;
				}
			}
		}

		/// <summary>
		/// Accepts any expression and binds nothing, returning cframe untouched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefaultAction(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}



		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InSetCompleteBvrAction(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// When the functor check accepts exp against z166783, its result is treated as a
			// Compound whose cdr is the argument list. A null result means no match.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z166783)) != null)
			
					return InSetCompleteBvrArguments(((Compound)exp).cdr, cframe, env, globals);
			
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InSetCompleteBvrArguments(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires exactly one argument: for an argument list (x), x is bound to z166743. Zero
			// arguments, or two or more, give the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(
											 Symbols.z166743, 
											 exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InSetValueBvrAction(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same test as InSetCompleteBvrAction but against m66754; only the argument list after
			// the checked head goes on.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m66754)) != null)
			
					return InSetValueBvrArguments(((Compound)exp).cdr, cframe, env, globals);
			
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InSetValueBvrArguments(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first argument must itself match the SetValueEffect shape. Its frame is then
				// fed to the label-0 continuation, which checks the remaining arguments.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flst = SetValueEffect(
										   exp.car,
										   cframe,
										   env,
										   globals);
				
				// flatmap calls call(0, state, frame) for each frame that SetValueEffect yields.
				// state holds the rest of the argument list, env and globals, in the order call
				// unpacks them.
				return flst.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetValueBvrRest(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same one-element rule as InSetCompleteBvrArguments, and it binds the same variable.
			// Example: for arguments (e v), where e matched SetValueEffect with arguments (a b),
			// the frame ends up holding z166775=a, z166751=b and z166743=v.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(
											 Symbols.z166743, 
											 exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}


		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetValueEffect(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m66778)) != null)
			
					return SetValueEffectArguments(((Compound)exp).cdr, cframe, env, globals);
			
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetValueEffectArguments( 
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments: the first is bound to z166775 and the second to z166751. Any
			// other count fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(
											 Symbols.z166775, 
											 exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
											 Symbols.z166751, 
											 exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		///  call  
		/// </summary>
		/// <param name="label">label or entry point id</param>
		/// <param name="state">state</param>
		/// <param name="arg">argument</param>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flst = null;

			// Label 0 is the only entry; arg is the frame from the preceding match step and
			// becomes cframe. Any other label returns null.
			switch (label)
			{
				case 0: flst = SetValueBvrRest(
									(Compound)state[0],
									(Frame)arg,
									(Environment)state[1],
									(Globals)state[2]
										); break;
			}
			return flst;
		}
	}
}
