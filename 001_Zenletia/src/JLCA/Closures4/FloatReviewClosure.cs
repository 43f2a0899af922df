/*
 * Implements three closures, chosen by closureid in apply, that rewrite a value's character text
 * around marker characters or refresh the Type variable. Id 1 binds its single argument as
 * FloatValue, and ReviewFloatLiteral rewrites that value's characters by trying four patterns in
 * order: a trailing suffix, a suffix followed by a separator, a separator, and finally a catch-all
 * that returns the value unchanged. Each pattern scanner walks the character list left to right
 * and returns its first split as a frame. Further splits are deferred through a GenericPromise
 * that re-enters the scan via call. Id 2 accepts only the Csharp symbol and passes Value through
 * ReviewFloatCs and then PercentFloatValue. Id 0 takes no arguments and feeds IsNull(Type) into
 * ifinternalfunction, which is given this closure as the Ifable that ifmethod serves.
 */
namespace Zenletia.JLCA.Closures4
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    public class FloatReviewClosure:ClosureAtom
    {
        /// <summary>
        /// Branch bodies for UpdateTypeIfNull, selected by the labels 1938 and 1937 that it passes
        /// to ifinternalfunction.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable ret = null;
            switch (label)
            {
                case 1937: 
						// Leaves Type as it is and yields its current value.
						ret = env.lookupVariable(SymbolNames.Type); 
						break;
                
                case 1938: 
						// Calls CalcType with an empty argument list, stores the result in Type,
						// and yields whatever setVariable returns.
						ret = env.setVariable(SymbolNames.Type,(Flowable) (env.lookupVariable(SymbolNames.CalcType).apply(((Compound) Compound.nil),((Flowable) null), globals)));
                        break;
                
            }
            // Any other label yields null.
            return ret;
        }
		
		/// <summary>
		/// Succeeds only for a one-element argument list; zero or two or more arguments give the
		/// empty stream.
		/// </summary>
		public Flowable MatchCsharpArgument(Compound exp, Environment env, Globals globals)
        {
            Frame retEnv = PairFrame.nil;
            if (((object) exp != (object) Compound.nil) && ((object) exp.cdr == (object) Compound.nil))
            {
                // The element may be the Csharp symbol itself or a typed expression wrapping it;
                // anything else fails.
                if (!exp.car.equalp(((Sexp) SymbolNames.Csharp))) if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(((Sexp) SymbolNames.Csharp))) return KStream.theEmptyStream;
                // Success is an empty frame with no bindings, which apply still needs so that it
                // can adjoin a frame before running the body.
                return retEnv;
            }
			else
				return (Flowable) KStream.theEmptyStream;
        }
		
		public Flowable ReviewPercentValue(Environment env, Globals globals)
        {
            // Builds the one-element list (Value), applies ReviewFloatCs to it, wraps that result
            // in a one-element list, and applies PercentFloatValue to it.
            return (Flowable) (env.lookupVariable(SymbolNames.PercentFloatValue).apply(((Flowable) (env.lookupVariable(SymbolNames.ReviewFloatCs).apply(((Flowable) (env.lookupVariable(SymbolNames.Value).cross(((InternalFunction)(Compound.consFunc)),((Flowable)(Compound.nil))))),((Flowable) null), globals).cross(((InternalFunction)(Compound.consFunc)),((Flowable)(Compound.nil))))),((Flowable) null), globals));
        }
		
		public Flowable BindFloatValue(Compound exp, Environment env, Globals globals)
        {
            Frame retEnv = PairFrame.nil;
            if (((object) exp != (object) Compound.nil) && ((object) exp.cdr == (object) Compound.nil))
            {
				// The sole argument becomes FloatValue, which ReviewFloatLiteral reads next.
				retEnv = retEnv.addBinding(new Binding(SymbolNames.FloatValue,((Flowable) (exp.car))));
                return retEnv;
            }
			else
				return (Flowable) KStream.theEmptyStream;
        }
		
		public Flowable ReviewFloat(Environment env, Globals globals)
        {
            return (Flowable) ReviewFloatLiteral(env, globals);
        }
		
		/// <summary>
		/// With S as the suffix marker and P as the separator marker, the characters 1 2 S P 5 fail
		/// the suffix pattern, because S is not the last character, then match suffix-separator
		/// with FValue = 1 2 and FValue2 = 5, giving the string 1 2 P 5.
		/// </summary>
		public Flowable ReviewFloatLiteral(Environment env, Globals globals)
        {
            // Only the head of FloatValue's stream is examined.
            Sexp name = (Sexp) env.lookupVariable(SymbolNames.FloatValue).getHead();
            Flowable barrier;
            Frame cframe = PairFrame.nil;
            // Order matters: MatchSeparator would also accept 1 2 S P 5, with FValue = 1 2 S, and
            // return the text unchanged, so the suffix-separator pattern must be tried before it.
            if ((object) (barrier = (Flowable) MatchSuffix(name, cframe, env, globals)) != (object) KStream.theEmptyStream)
            {
                env = (Environment) env.adjoin(((Frame) (barrier.getHead())));
                // FValue is the text before the final suffix marker; the result appends the suffix
                // marker and then the trailing marker.
                return (Flowable) (env.lookupVariable(SymbolNames.String).apply(((Flowable) (env.lookupVariable(SymbolNames.FValue).cross(((InternalFunction)(Compound.appendFunc)),((Flowable) (((Sexp) Markers.SuffixMarker).cross(((InternalFunction)(Compound.consFunc)),((Flowable) (((Sexp) Markers.TrailingMarker).cross(((InternalFunction)(Compound.consFunc)),((Flowable)(Compound.nil))))))))))),((Flowable) null), globals));
            }
			else if ((object) (barrier = (Flowable) MatchSuffixSeparator(name, cframe, env, globals)) != (object) KStream.theEmptyStream)
            {
                env = (Environment) env.adjoin(((Frame) (barrier.getHead())));
                // The suffix marker in front of the separator is dropped; FValue, the separator
                // and FValue2 are joined back together.
                return (Flowable) (env.lookupVariable(SymbolNames.String).apply(((Flowable) (env.lookupVariable(SymbolNames.FValue).cross(((InternalFunction)(Compound.appendFunc)),((Flowable) (((Sexp) Markers.SeparatorMarker).cross(((InternalFunction)(Compound.consFunc)),((Flowable) (env.lookupVariable(SymbolNames.FValue2).cross(((InternalFunction)(Compound.appendFunc)),((Flowable)(Compound.nil))))))))))),((Flowable) null), globals));
            }
			else if ((object) (barrier = (Flowable) MatchSeparator(name, cframe, env, globals)) != (object) KStream.theEmptyStream)
            {
                env = (Environment) env.adjoin(((Frame) (barrier.getHead())));
                // Rebuilds the same characters, split at the leftmost separator marker.
                return (Flowable) (env.lookupVariable(SymbolNames.String).apply(((Flowable) (env.lookupVariable(SymbolNames.FValue).cross(((InternalFunction)(Compound.appendFunc)),((Flowable) (((Sexp) Markers.SeparatorMarker).cross(((InternalFunction)(Compound.consFunc)),((Flowable) (env.lookupVariable(SymbolNames.FValue2).cross(((InternalFunction)(Compound.appendFunc)),((Flowable)(Compound.nil))))))))))),((Flowable) null), globals));
            }
			else if ((object) (barrier = (Flowable) BindX(name, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
            {
                // BindX never returns the empty stream, so a value that matches none of the three
                // patterns, including a non-string, comes back unchanged through X.
                env = (Environment) env.adjoin(((Frame) (barrier.getHead())));
                return (Flowable) (env.lookupVariable(SymbolNames.X));
            }
			else
				return (Flowable) Globals.FALSE;
        }
		
		public Flowable BindX(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolNames.X, ((Flowable) expr)));
            return cframe;
        }
		
		public Flowable MatchSeparator(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only string atoms are scanned, as their character list; any other value fails this
            // pattern.
            if (exp is StringAtom) return (Flowable) MatchSeparatorChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			else
				return (Flowable) KStream.theEmptyStream;
        }
		
		public Flowable MatchSeparatorChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return (Flowable) ScanSeparator(exp, exp, cframe, env, globals);
        }
		
		/// <summary>
		/// Tries every split point from left to right. FValue is the prefix before the current
		/// position, and MatchSeparatorTail checks the remainder. ScanSuffixSeparator and
		/// ScanSuffix follow the same scheme with their own tails and promise labels.
		/// </summary>
		public Flowable ScanSeparator(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame evaledAs = cframe;
            Flowable resultado;
			SegmentAtom cseg;
            // The SegmentAtom is mutable and already bound, so extending it with setEnd also
            // changes the FValue seen through cframe.
            cseg = new SegmentAtom(iseg, exp); cframe = cframe.addBinding(new Binding(SymbolNames.FValue, ((Flowable) cseg)));
            // setEnd runs after exp advances, so the segment always covers iseg up to, but not
            // including, the current position. The scan returns at the first match, which freezes
            // cseg for that result.
            for(; (object) exp != (object) Compound.nil; exp = (Compound)(exp.cdr), cseg.setEnd(exp)) if ((object) (resultado = (Flowable)(MatchSeparatorTail(exp, cframe, env, globals))) != (object)KStream.theEmptyStream)
            {
				// The promise resumes through call label 2 at exp.cdr, starting from evaledAs, the
				// frame before FValue was added, so the resumed scan does not stack a second
				// FValue binding. It also builds a new segment there, so this result's FValue is
				// left untouched.
				return (Flowable) ((Flowable)(resultado.interleave((Forzable)(new GenericPromise((DelayedCallInterface)this, 2, new object[]{exp, iseg, evaledAs, env, globals}))))); 
			}
            // Here exp is nil, and the tail rejects nil, so an input with no match ends as the
            // empty stream.
            return (Flowable) MatchSeparatorTail(exp, cframe, env, globals);
        }
		
		public Flowable MatchSeparatorTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			// The separator must sit exactly at the split point; the characters after it are bound
			// without further checks.
			if ((object) exp != (object) Compound.nil && exp.car.equalp(((Sexp) Markers.SeparatorMarker))) exp = (Compound) (exp.cdr);
			else
				return (Flowable) KStream.theEmptyStream;
			
			return (Flowable) (BindSeparatorRest(exp, exp, cframe, env, globals));
        }
		
		public Flowable BindSeparatorRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // FValue2 runs to the end of the list, so it may itself contain more separator
            // markers.
            return (Flowable) (cframe = cframe.addBinding(new Binding(SymbolNames.FValue2, ((Flowable) new SegmentAtom(exp, (Compound)(Compound.nil))))));
        }
		
		public Flowable MatchSuffixSeparator(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom) return (Flowable) MatchSuffixSeparatorChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			else
				return (Flowable) KStream.theEmptyStream;
        }
		
		public Flowable MatchSuffixSeparatorChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return (Flowable) ScanSuffixSeparator(exp, exp, cframe, env, globals);
        }
		
		public Flowable ScanSuffixSeparator(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame evaledAs = cframe;
            Flowable resultado;
			SegmentAtom cseg;
            cseg = new SegmentAtom(iseg, exp); cframe = cframe.addBinding(new Binding(SymbolNames.FValue, ((Flowable) cseg)));
            for(; (object) exp != (object) Compound.nil; exp = (Compound)(exp.cdr), cseg.setEnd(exp)) if ((object) (resultado = (Flowable)(MatchSuffixSeparatorTail(exp, cframe, env, globals))) != (object)KStream.theEmptyStream)
            {
				// Label 1 in call resumes this scan one character further on.
				return (Flowable) ((Flowable)(resultado.interleave((Forzable)(new GenericPromise((DelayedCallInterface)this, 1, new object[]{exp, iseg, evaledAs, env, globals})))));
			}
            return (Flowable) MatchSuffixSeparatorTail(exp, cframe, env, globals);
        }
		
		public Flowable MatchSuffixSeparatorTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			// The suffix marker and the separator marker must be adjacent, in that order.
			if((object) exp != (object) Compound.nil && exp.car.equalp(((Sexp) Markers.SuffixMarker))) exp = (Compound) (exp.cdr);
			else
				return (Flowable) KStream.theEmptyStream;
			if((object) exp != (object) Compound.nil && exp.car.equalp(((Sexp) Markers.SeparatorMarker))) exp = (Compound) (exp.cdr);
			else
				return (Flowable) KStream.theEmptyStream;
			
			return (Flowable) (BindSuffixSeparatorRest(exp, exp, cframe, env, globals));
        }
		
		public Flowable BindSuffixSeparatorRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // FValue2 is everything after the separator, up to the end of the list.
            return (Flowable) (cframe = cframe.addBinding(new Binding(SymbolNames.FValue2, ((Flowable) new SegmentAtom(exp, (Compound)(Compound.nil))))));
        }
		
		public Flowable MatchSuffix(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom) return (Flowable) MatchSuffixChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			else
				return (Flowable) KStream.theEmptyStream;
        }
		
		public Flowable MatchSuffixChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return (Flowable) ScanSuffix(exp, exp, cframe, env, globals);
        }
		
		public Flowable ScanSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame evaledAs = cframe;
            Flowable resultado;
			SegmentAtom cseg;
            cseg = new SegmentAtom(iseg, exp); cframe = cframe.addBinding(new Binding(SymbolNames.FValue, ((Flowable) cseg)));
            for(; (object) exp != (object) Compound.nil; exp = (Compound)(exp.cdr), cseg.setEnd(exp)) if ((object) (resultado = (Flowable)(MatchSuffixTail(exp, cframe, env, globals))) != (object)KStream.theEmptyStream)
            {
				// Label 0 in call resumes this scan one character further on.
				return (Flowable) ((Flowable)(resultado.interleave((Forzable)(new GenericPromise((DelayedCallInterface)this, 0, new object[]{exp, iseg, evaledAs, env, globals})))));
			}
            return (Flowable) MatchSuffixTail(exp, cframe, env, globals);
        }
		
		public Flowable MatchSuffixTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only if exactly one character remains and it is the suffix marker, so the
            // marker must be the last character.
            if(((object) exp != (object) Compound.nil) && ((object) exp.cdr == (object) Compound.nil) && exp.car.equalp(((Sexp) Markers.SuffixMarker)))
                return (Flowable) cframe;
			else
				return (Flowable) KStream.theEmptyStream;
        }
		
		public Flowable UpdateTypeIfNull(Environment env, Globals globals)
        {
            // Wraps Type in a one-element list, applies IsNull to it, and flatmaps the result into
            // ifinternalfunction, which returns to ifmethod with label 1938 or 1937.
            return (Flowable) (((Flowable) (env.lookupVariable(SymbolNames.IsNull).apply(((Flowable) (((Flowable) (env.lookupVariable(SymbolNames.Type).cross(((InternalFunction)(Compound.consFunc)),((Flowable)(Compound.nil))))))),((Flowable) null), globals).flatmap(((InternalFunction)(new ifinternalfunction(1938,1937,((Ifable) this),env,globals)))))));
        }
		
        /// <summary> 
        /// Calls the main _apply function of this closure with the label
        /// given as argument. This is method is to mimic the goto's used
        /// in the scheme expression translation. Programmers should not call
        /// this method unless they are changing the grammar during an execution.
        /// </summary>
        public override Flowable call(int label, System.Object[] state, Sexp arg)
        {
            // state is always laid out as {exp, iseg, evaledAs, env, globals}, as built by the
            // three scanners. Each label resumes its scan at exp.cdr; any other label returns
            // null.
            Flowable ret = null;
            switch (label)
            {
                case 0: 
						ret = ScanSuffix(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
						break;
                
                case 1: 
						ret = ScanSuffixSeparator(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
						break;
                
                case 2: 
						ret = ScanSeparator(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
						break;
                
            }
            return ret;
        }
        
        /// <summary>
        /// Selects which body apply runs; it is fixed at construction.
        /// </summary>
        private int closureid = 0;
        public FloatReviewClosure(int cid, Environment env, Globals globals):base(env)
        {
			closureid = cid;
        }
        
        /// <summary>
        /// Each case first matches args into a frame. An empty stream in barrier means the
        /// arguments did not match and is handled after the switch.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null, barrier = null;
            switch(closureid) {
				case 2:
					barrier = MatchCsharpArgument(args, env, globals);
					if (barrier != KStream.theEmptyStream) ret = ReviewPercentValue(env.adjoin(((Frame) (barrier.getHead()))), globals);
					break;
				case 1:
					barrier = BindFloatValue(args, env, globals);
					if(barrier != KStream.theEmptyStream) ret = ReviewFloat(env.adjoin(((Frame)(barrier.getHead()))), globals);
					break;
				case 0: 
					// Id 0 accepts only an empty argument list, and then adjoins an empty frame.
					if ((object) args == (object) Compound.nil)
					{
						barrier = (Flowable) PairFrame.nil;
						ret = (Flowable) UpdateTypeIfNull(env.adjoin(((Frame) (barrier.getHead()))), globals);
					} 
					else
					{
						barrier = (Flowable) KStream.theEmptyStream;
					}
					break;
				// An unknown id leaves barrier null, so the check below is skipped and apply
				// returns null.
				default:
					break;
			}
            // On a failed match, CallXOperator gives the empty stream and any other symbol is
            // returned as it is. Any other exp throws, with the message "Out of the language" when
            // exp is null.
            if (barrier == KStream.theEmptyStream) if (exp == SymbolNames.CallXOperator) ret = KStream.theEmptyStream; else if (exp is SymbolAtom) ret = (Flowable) exp; else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return ret;
        }
    }
}
