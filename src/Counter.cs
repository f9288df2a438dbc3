/*
 * Shows a number as six digit sprites, either set at once or rolled slot-machine style until each
 * digit settles on a target from left to right. Numbers are split into base-10 digits and aligned
 * to the right of the list, and updateSprites draws the list. Times become digit strings with the
 * separators removed, and AnimateTo can scale large amounts down, writing a suffix into measure.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using ScottGarland;

public class Counter : MonoBehaviour
{
    public List<Image> numbers;
    public List<Sprite> numbersSprites;
    List<BigInteger> numbersInsideList = Enumerable.Repeat((BigInteger) 0, 6).ToList();
    List<BigInteger> animationTargetList = Enumerable.Repeat((BigInteger) 0, 6).ToList();
    public Text measure;

    public IEnumerator animationCoroutine;

    public void AnimateTo(TimeSpan time)
    {
        // For example, 01:02:03.5 becomes "01:02:03", then "010203", then "10203" after the
        // leading zeros are trimmed.
        string seconds = time.ToString().Split('.')[0];
        seconds = seconds.Replace(":",string.Empty).TrimStart('0');

        // A zero time trims down to nothing, so "0" keeps Convert.ToInt32 from failing.
        if (seconds == string.Empty)
            seconds = "0";
        
        AnimateTo(Convert.ToInt32(seconds), false);
    }

    /// <summary>
    /// Integer division truncates, so 2,500,000 returns 2 with "M", and values under 1000 keep an
    /// empty suffix.
    /// </summary>
    private BigInteger formatAmount(BigInteger n)
    {
        measure.text = string.Empty;

        if (n >= new BigInteger(1000000000)) {
            n /= new BigInteger(1000000000);
            measure.text = "aa";
        } else if (n >= new BigInteger(1000000)){
            n /= new BigInteger(1000000);
            measure.text = "M";
        } else if (n >= new BigInteger(1000)){
            n /= new BigInteger(1000);
            measure.text = "K";
        }

        return n;
    }

    public void AnimateTo(BigInteger n, bool formatAmount = true)
    {
        // A fresh enumerator is needed because a finished iterator cannot be started again.
        animationCoroutine = animator();
        
        if(formatAmount){
            n = this.formatAmount(n);
        }
        
        this.setTargetNumber(n);
        StartCoroutine(animationCoroutine);
    }

    /// <summary>
    /// Every 4 ms of real time one slot is stepped, visiting slots in turn. Slots 0–3 add 1 and
    /// later slots add 2, wrapping to 0 above 9. Each 0.3 s the leftmost unsettled slot takes its
    /// target and stops changing.
    /// </summary>
    IEnumerator animator ()
    {
        // Integer Random.Range excludes the maximum, so the starting digits are 0–8.
        for(int i = 0; i < numbersInsideList.Count; i++) 
            numbersInsideList[i] = UnityEngine.Random.Range(0, 9);

        int animationIterationNumber = 0;
        int minimumNumber = 0;
        int maximumNumber = numbers.Count - 1;
        int numbersLength = numbers.Count;
        float animationTimeStart = Time.fixedTime;
        
        while(minimumNumber <= maximumNumber){
            if(animationIterationNumber >= minimumNumber){
                BigInteger a = numbersInsideList[animationIterationNumber] + (((animationIterationNumber <= 3) ? 1 : 2));

                if(a > 9){
                    a = 0;
                }
                
                numbersInsideList[animationIterationNumber] = a;
                this.updateSprites();
            }
            
            animationIterationNumber++;

            if(animationIterationNumber > maximumNumber){
                animationIterationNumber = 0;
            }

            yield return new WaitForSecondsRealtime(0.004f);
            
            if(Time.fixedTime - animationTimeStart > 0.3f){
                numbersInsideList[minimumNumber] = animationTargetList[minimumNumber];
                minimumNumber++;
                animationTimeStart = Time.fixedTime;
            }
        }

        this.updateSprites();
    }

    /// <summary>
    /// For example, 42 gives [0,0,0,0,4,2].
    /// </summary>
    void setTargetNumber(BigInteger c)
    {
        for (int j = 0; j < animationTargetList.Count; j++)
            animationTargetList[j] = 0;

        int i = animationTargetList.Count - 1;
        
        while(c > 0) {
            BigInteger a = c % 10;
            animationTargetList[i] = a;

            c /= 10;
            i--;
        }
    }

    public void SetNumber (long n)
    {
        for (int j = 0; j < numbersInsideList.Count; j++)
            numbersInsideList[j] = 0;

        int i = numbersInsideList.Count - 1;

        while (n > 0) {
            int remainder = (int) (n % 10);
            numbersInsideList[i] = remainder;

            n /= 10;
            i--;
        }

        this.updateSprites();
    }

    void updateSprites ()
    {
        int numbersIndex = 0;

        foreach (BigInteger numberInside in numbersInsideList)
        {
            // The digit value is used as the index into numbersSprites, so the sprites must be
            // ordered 0 to 9.
            numbers[numbersIndex].sprite = numbersSprites[(BigInteger.ToInt32(numberInside))];
            numbersIndex++;
        }
    }

    public void SetTime (TimeSpan time)
    {
        string seconds = time.ToString().Split('.')[0];
        seconds = seconds.Replace(":",string.Empty).TrimStart('0');

        if (seconds == string.Empty)
            seconds = "0";

        this.SetNumber(Convert.ToInt32(seconds));
    }
}
