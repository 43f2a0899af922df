/*
 * Three closure atoms share identical logic and differ only in their method numbers. Each one
 * binds its call arguments under pH.xxxx.m77392, then chooses a result from the shape of that
 * bound value. apply builds the environment and hands it to a dispatcher. The dispatcher tries
 * three matchers in a fixed order, and each matcher returns either a frame of bindings or
 * KStream.theEmptyStream for no match. A z177419 form wrapping one two-element m77416 form yields
 * the variable m77420; a bare z177423 form calls the closure stored under m77424; otherwise a
 * catch-all leads to Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using pH=Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq;
						
	/// <summary>
	/// <p>Runtime Builtin Atom Class</p>
	/// </summary>
	public class java_sql_ResultSet_isBeforeFirst:ClosureAtom
	{
		/// <summary>
		/// Passes the defining environment to the base ClosureAtom; apply later reads it as env
		/// when binding the arguments.
		/// </summary>
		public java_sql_ResultSet_isBeforeFirst( Environment env ) : base( env )
		{
		}
		/// <summary>
		/// Builds an environment with MUtils.mmpat from pH.xxxx.m77392, the argument list and the
		/// closure's env, then lets m78982 pick the result.
		/// </summary>
		override public Flowable apply( Compound args, Flowable exp, 
			Globals globals )
		{
			Environment cframe_ = MUtils.mmpat(pH.
				xxxx.m77392, args, env);
			return m78982(cframe_, globals);
		}
		public Flowable m78982( Environment env, Globals globals )
		{
			// Only the head of the bound value is inspected by the matchers below.
			Sexp value_ = env.lookupVariable(pH.
				xxxx.m77392).getHead();
			Flowable theExp_ = null;
			// The same theFrame_ is handed to every matcher, and this method never reassigns it,
			// so each attempt starts from PairFrame.nil.
			Frame theFrame_ = PairFrame.nil;
			// Order matters: the nested z177419/m77416 form is tried first, the bare z177423 form
			// second, and the catch-all last. Moving the catch-all earlier would shadow both other
			// cases.
			if ( (theExp_ = m78986( value_, theFrame_, 

				env, globals ) ) != KStream.theEmptyStream )
			{
				// The head of the match result is the frame holding m77412 and z177413; adjoining
				// it lets the lookup of m77420 see those bindings along with the closure's
				// variables.
				env = env.adjoin( (Frame) theExp_.getHead() );
				return env.lookupVariable(pH.
					xxxx.m77420);
			}
			else if ( (theExp_ = m78988( value_, theFrame_, 

				env, globals ) ) != KStream.theEmptyStream )
			{
				env = env.adjoin( (Frame) theExp_.getHead() );
				// The value found under m77424 is invoked with an empty argument list and a null
				// expression, and its result is returned unchanged.
				return env.lookupVariable(pH.
					xxxx.m77424).apply( Compound.nil, 

					null, globals );
			}
			else if ( (theExp_ = z178989( value_, theFrame_, 
				env, globals ) ) != KStream.theEmptyStream )
			{
				env = env.adjoin( (Frame) theExp_.getHead() );
				return Compound.nil; // action
			}
			else
			{ return Globals.FALSE; } // failure
		} 

		/// <summary>
		/// Catch-all matcher: it ignores expr and returns the frame it was given, adding no
		/// bindings.
		/// </summary>
		public Flowable z178989( Sexp expr, Frame cframe, Environment env, 

			Globals globals )
		{
			return cframe;
		} 
		/// <summary>
		/// Matches a z177423 form; z178987 then accepts it only if nothing follows the head.
		/// </summary>
		public Flowable m78988( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH.
				xxxx.z177423)) != null)
				return z178987( (( Compound) exp).cdr, cframe, env, 

				globals );
			else
				return KStream.theEmptyStream;
		} 
		public Flowable z178987( Compound exp, Frame cframe, Environment env, 

			Globals globals )
		{
			// Example: (z177423) matches, while (z177423 x) has a non-nil rest, returns the empty
			// stream, and sends dispatch on to the catch-all.
			if ( exp == Compound.nil)
				return cframe; // action
			else
				return KStream.theEmptyStream;	
		}
		/// <summary>
		/// Matches the outer z177419 form and passes the elements after its head to z178985.
		/// </summary>
		public Flowable m78986( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH.
				xxxx.z177419)) != null)
				return z178985( (( Compound) exp).cdr, cframe, env, 

				globals );
			else
				return KStream.theEmptyStream;
		} 
		public Flowable z178985( Compound exp, Frame cframe, Environment env, 

			Globals globals )
		{
			// Exactly one element must follow the head; an empty rest or a second element fails.
			// That single element must itself be an m77416 form.
			if ( exp != Compound.nil &&
				exp.cdr == Compound.nil)
				return m78984(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;	
		}
		/// <summary>
		/// The elements after the inner m77416 head go to z178983 for binding.
		/// </summary>
		public Flowable m78984( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH.
				xxxx.m77416)) != null)
				return z178983( (( Compound) exp).cdr, cframe, env, 

				globals );
			else
				return KStream.theEmptyStream;
		} 
		public Flowable z178983( Compound exp, Frame cframe, Environment env, 

			Globals globals )
		{
			// Exactly two elements are required. For example, (a b) binds m77412 to a and z177413
			// to b, while one or three elements return the empty stream.
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding( new Binding( pH.
					xxxx.m77412, (Flowable) exp.car));
				// Advancing exp makes the next car the second element.
				exp=exp.cdr;

				cframe = cframe.addBinding( new Binding( pH.
					xxxx.z177413, (Flowable) exp.car));
				exp=exp.cdr;

				return cframe;
			}
			else
				return KStream.theEmptyStream;	
		}
	}
	/// <summary>
	/// <p>Runtime Builtin Atom Class</p>
	/// </summary>
	public class java_sql_ResultSet_isFirst:ClosureAtom
	{
		public java_sql_ResultSet_isFirst( Environment env ) : base( env )
		{
		}
		/// <summary>
		/// Same binding step as in isBeforeFirst, followed by dispatch through m78994.
		/// </summary>
		override public Flowable apply( Compound args, Flowable exp, 
			Globals globals )
		{
			Environment cframe_ = MUtils.mmpat(pH.
				xxxx.m77392, args, env);
			return m78994(cframe_, globals);
		}
		public Flowable m78994( Environment env, Globals globals )
		{
			Sexp value_ = env.lookupVariable(pH.
				xxxx.m77392).getHead();
			Flowable theExp_ = null;
			Frame theFrame_ = PairFrame.nil;
			// The three matchers are tried in the same order as above; the first one that does not
			// return the empty stream decides the result.
			if ( (theExp_ = m78998( value_, theFrame_, 

				env, globals ) ) != KStream.theEmptyStream )
			{
				env = env.adjoin( (Frame) theExp_.getHead() );
				return env.lookupVariable(pH.
					xxxx.m77420);
			}
			else if ( (theExp_ = m79000( value_, theFrame_, 

				env, globals ) ) != KStream.theEmptyStream )
			{
				env = env.adjoin( (Frame) theExp_.getHead() );
				// Calls the closure under m77424 with no arguments, as in the other two classes.
				return env.lookupVariable(pH.
					xxxx.m77424).apply( Compound.nil, 

					null, globals );
			}
			else if ( (theExp_ = z179001( value_, theFrame_, 
				env, globals ) ) != KStream.theEmptyStream )
			{
				env = env.adjoin( (Frame) theExp_.getHead() );
				return Compound.nil; // action
			}
			else
			{ return Globals.FALSE; } // failure
		} 

		/// <summary>
		/// Catch-all: returns the untouched frame, so any head shape reaches Compound.nil unless
		/// that frame is the empty stream.
		/// </summary>
		public Flowable z179001( Sexp expr, Frame cframe, Environment env, 

			Globals globals )
		{
			return cframe;
		} 
		public Flowable m79000( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH.
				xxxx.z177423)) != null)
				return z178999( (( Compound) exp).cdr, cframe, env, 

				globals );
			else
				return KStream.theEmptyStream;
		} 
		public Flowable z178999( Compound exp, Frame cframe, Environment env, 

			Globals globals )
		{
			// Accepts only a z177423 form with no further elements.
			if ( exp == Compound.nil)
				return cframe; // action
			else
				return KStream.theEmptyStream;	
		}
		public Flowable m78998( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH.
				xxxx.z177419)) != null)
				return z178997( (( Compound) exp).cdr, cframe, env, 

				globals );
			else
				return KStream.theEmptyStream;
		} 
		public Flowable z178997( Compound exp, Frame cframe, Environment env, 

			Globals globals )
		{
			// Rejects both an empty tail and a tail of two or more elements before the m77416
			// check.
			if ( exp != Compound.nil &&
				exp.cdr == Compound.nil)
				return m78996(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;	
		}
		public Flowable m78996( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH.
				xxxx.m77416)) != null)
				return z178995( (( Compound) exp).cdr, cframe, env, 

				globals );
			else
				return KStream.theEmptyStream;
		} 
		public Flowable z178995( Compound exp, Frame cframe, Environment env, 

			Globals globals )
		{
			// A two-element m77416 form binds its first element to m77412 and its second to
			// z177413, in that order.
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding( new Binding( pH.
					xxxx.m77412, (Flowable) exp.car));
				exp=exp.cdr;

				cframe = cframe.addBinding( new Binding( pH.
					xxxx.z177413, (Flowable) exp.car));
				exp=exp.cdr;

				return cframe;
			}
			else
				return KStream.theEmptyStream;	
		}
	}
	/// <summary>
	/// <p>Runtime Builtin Atom Class</p>
	/// </summary>
	public class java_sql_ResultSet_isLast:ClosureAtom
	{
		public java_sql_ResultSet_isLast( Environment env ) : base( env )
		{
		}
		override public Flowable apply( Compound args, Flowable exp, 
			Globals globals )
		{
			// Binds the arguments under pH.xxxx.m77392 exactly as the other classes do, then
			// dispatches through m79006.
			Environment cframe_ = MUtils.mmpat(pH.
				xxxx.m77392, args, env);
			return m79006(cframe_, globals);
		}
		public Flowable m79006( Environment env, Globals globals )
		{
			Sexp value_ = env.lookupVariable(pH.
				xxxx.m77392).getHead();
			Flowable theExp_ = null;
			Frame theFrame_ = PairFrame.nil;
			if ( (theExp_ = m79010( value_, theFrame_, 

				env, globals ) ) != KStream.theEmptyStream )
			{
				env = env.adjoin( (Frame) theExp_.getHead() );
				// The result comes from the environment, not from the two new bindings directly.
				return env.lookupVariable(pH.
					xxxx.m77420);
			}
			else if ( (theExp_ = m79012( value_, theFrame_, 

				env, globals ) ) != KStream.theEmptyStream )
			{
				env = env.adjoin( (Frame) theExp_.getHead() );
				return env.lookupVariable(pH.
					xxxx.m77424).apply( Compound.nil, 

					null, globals );
			}
			else if ( (theExp_ = z179013( value_, theFrame_, 
				env, globals ) ) != KStream.theEmptyStream )
			{
				// The catch-all frame adds nothing; the method answers with Compound.nil.
				env = env.adjoin( (Frame) theExp_.getHead() );
				return Compound.nil; // action
			}
			else
			{ return Globals.FALSE; } // failure
		} 

		/// <summary>
		/// Because this matcher ignores its input, the Globals.FALSE branch is reached only if the
		/// frame passed in is itself the empty stream.
		/// </summary>
		public Flowable z179013( Sexp expr, Frame cframe, Environment env, 

			Globals globals )
		{
			return cframe;
		} 
		public Flowable m79012( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH.
				xxxx.z177423)) != null)
				return z179011( (( Compound) exp).cdr, cframe, env, 

				globals );
			else
				return KStream.theEmptyStream;
		} 
		public Flowable z179011( Compound exp, Frame cframe, Environment env, 

			Globals globals )
		{
			// Any element after the z177423 head fails this match.
			if ( exp == Compound.nil)
				return cframe; // action
			else
				return KStream.theEmptyStream;	
		}
		public Flowable m79010( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH.
				xxxx.z177419)) != null)
				return z179009( (( Compound) exp).cdr, cframe, env, 

				globals );
			else
				return KStream.theEmptyStream;
		} 
		public Flowable z179009( Compound exp, Frame cframe, Environment env, 

			Globals globals )
		{
			// For example, (z177419 (m77416 a b)) passes this check, while (z177419 p q) fails
			// here.
			if ( exp != Compound.nil &&
				exp.cdr == Compound.nil)
				return m79008(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;	
		}
		public Flowable m79008( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH.
				xxxx.m77416)) != null)
				return z179007( (( Compound) exp).cdr, cframe, env, 

				globals );
			else
				return KStream.theEmptyStream;
		} 
		public Flowable z179007( Compound exp, Frame cframe, Environment env, 

			Globals globals )
		{
			// Each element is cast to Flowable before being bound, so both elements must be
			// Flowable values.
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding( new Binding( pH.
					xxxx.m77412, (Flowable) exp.car));
				exp=exp.cdr;

				cframe = cframe.addBinding( new Binding( pH.
					xxxx.z177413, (Flowable) exp.car));
				exp=exp.cdr;

				return cframe;
			}
			else
				return KStream.theEmptyStream;	
		}
	}
}
