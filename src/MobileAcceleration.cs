/*
 * Each frame turns the accelerometer reading into two tilt angles in degrees, angleX and angleZ,
 * stored in public fields; angleX blends arccosine and arcsine estimates by quadrant.
 */
using UnityEngine;

public class MobileAcceleration : MonoBehaviour 
{
    public float angleX;
    public float angleZ;
    private float useX;//如果Y轴大于90度则修正X轴的计算，Y轴大于90度X轴会不正常
	private float x;
	private float y;
	private float AsinX;
	private float AcosX;
	private float AsinY;
	private float AcosY;
	private float pi =Mathf.PI; 
    private bool firstTime =true;
    void Update()
    {
        //先计算左右倾斜 水平方向为0，往右倾斜为正，往左倾斜为负，左右的最大倾斜幅度都是90度
        #region X
        x = -Input.acceleration.z;
        y = -Input.acceleration.x;
        // Clamping keeps Acos and Asin inside their domain, where out-of-range input would give
        // NaN.
        x = Mathf.Clamp(x, -1.0f, 1.0f);
        y = Mathf.Clamp(y, -1.0f, 1.0f);
        AcosX = Mathf.Acos(x);
        AsinY = Mathf.Asin(y);
        //当Y越接近±1，即Y轴的角度离90度越近，修正X轴的计算
        useX = Mathf.Cos(Mathf.Clamp01(Mathf.Abs(x)) * pi) / 2 + 0.5f;
        if (x >= 0 && y >= 0)
        {
            angleX = useX * AcosX + (1 - useX) * AsinY;
        }
        else if (x <= 0 && y >= 0)
        {
            angleX = useX * AcosX + (1 - useX) * (pi - AsinY);
        }
        else if (x <= 0 && y <= 0)
        {
            // Negative-y quadrants subtract 2π for a negative result: x=-1, y=-0.5 gives useX=0
            // and -2π+π+π/6 = -150°.
            angleX = -2 * pi + useX * (2 * pi - AcosX) + (1 - useX) * (pi - AsinY);
        }
        else if (x >= 0 && y <= 0)
        {
            angleX = -2 * pi + useX * (2 * pi - AcosX) + (1 - useX) * (2 * pi + AsinY);
        }
        angleX *= Mathf.Rad2Deg;
        #endregion //end of x

        #region Z
        //一定要在开始计算Z的时候重置为初始状态
        x = -Input.acceleration.x;
        y = Input.acceleration.y;
        y = Mathf.Clamp(y, -1.0f, 1.0f);
        AsinY = Mathf.Asin(y);
        if (y >= 0)
        {
            angleZ = -AsinY;
        }
        else if (y <= 0)
        {
            angleZ = -AsinY;
        }
        angleZ *= Mathf.Rad2Deg;

        #endregion //end of Z
    }
}
